/*
 * Button handlers that load the SampleScene or Menu scene by name, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnaMenu : MonoBehaviour
{
    public void OynaButon()
    {
        SceneManager.LoadScene("SampleScene");
    }

    public void CıkButon()
    {
        Application.Quit();
    }

    public void GeriButon()
    {
        SceneManager.LoadScene("Menu");
    }
}
