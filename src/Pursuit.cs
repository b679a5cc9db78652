/*
 * Sends an opponent's NavMeshAgent toward the wall once the player first holds W, and from then on
 * resets the destination to the wall every frame. Inside a RotatingSlow trigger the agent's speed
 * drops from 0.25 to 0.15, and it returns to 0.25 on exit.
 */
using UnityEngine;
using UnityEngine.AI;

public class Pursuit : MonoBehaviour
{
    private NavMeshAgent agent;
    [SerializeField] private Transform wall;
    bool hareket;
    private Animator animator;
    public bool Hareket { get => hareket; set => hareket = value; }

    private void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        animator = GetComponent<Animator>();
        agent.speed = 0.25f;
    }

    private void Update()
    {
        // W only switches hareket on; nothing in this class turns it off, though the public
        // Hareket setter can.
        if(Input.GetKey(KeyCode.W)) // bu keycode oyun baslayinca calisacak
        {
            hareket = true;
            animator.SetBool("run", true);
        }

        if (hareket)
        {
            AıHareket();
        }
    }
    void AıHareket()
    {
        agent.destination = wall.position;
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "RotatingSlow") // donen engellere carpinca hiz azalsin
        {
            // Fixed values instead of scaling, so overlapping RotatingSlow triggers restore 0.25
            // as soon as the first one is left.
            agent.speed = 0.15f;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "RotatingSlow")
        {
            agent.speed = 0.25f;
        }
    }
}
