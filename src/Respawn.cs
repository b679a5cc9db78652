using UnityEngine;

public class Respawn : MonoBehaviour
{
    [SerializeField] private Transform respawn;
    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Yavaslatma") //yavaslatma tagina sahip objelere carpinca 
        {
            // objeyi baslangiç noktasina geri koy
            gameObject.transform.position = respawn.transform.position;
        }
    }
}
