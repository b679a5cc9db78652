/*
 * Finish trigger that ends the round. A player reaching it shows the win panel, an opponent
 * reaching it shows the lose panel, and both freeze time.
 */
using UnityEngine;

public class FinalWall : MonoBehaviour
{
    [SerializeField] GameObject kazandinizPanel;
    [SerializeField] GameObject KaybettinizPanel;

    void Start()
    {
        // Time.timeScale persists across scene loads, so a round that ended at 0 has to be
        // restored here.
        Time.timeScale = 1;
        kazandinizPanel.SetActive(false);
        KaybettinizPanel.SetActive(false);
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            other.GetComponent<Karakterhareket>().Hareket = false; // karakter hareket etmeyi durdurması için 
            Time.timeScale = 0;
            kazandinizPanel.SetActive(true);
        }
        if(other.gameObject.tag == "Opponent") // rakip hedefe doğru firlayinca
        {
            Time.timeScale = 0;
            KaybettinizPanel.SetActive(true);
        }
    }
}
