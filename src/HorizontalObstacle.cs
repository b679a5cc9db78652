/*
 * Ping-pongs the object between its starting position and start2, moving up to speed units per
 * second each physics step.
 */
using UnityEngine;

public class HorizontalObstacle : MonoBehaviour
{
    [SerializeField] private float speed;
    [SerializeField] private Vector3 start1;
    [SerializeField] private Vector3 start2;
    private void Start()
    {
        // The inspector value of start1 is overwritten, so the first target is where the object
        // already stands.
        start1 = gameObject.transform.position;
    }

    private void FixedUpdate()
    {
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, start1, Time.deltaTime * speed);
        if(gameObject.transform.position == start1)
        {
            // Together these lines swap the targets: start1 takes start2, the check then always
            // holds, and start2 becomes the point just reached.
            start1 = start2;
            if(start1 == start2)
            {
                start2 = gameObject.transform.position;
            }
        }
        
    }
}
