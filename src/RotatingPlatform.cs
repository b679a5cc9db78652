/*
 * Spins the object about its local Z axis at speed degrees per second each physics step. Tag saga
 * turns it toward -Z, and any other tag toward +Z.
 */
using UnityEngine;

public class RotatingPlatform : MonoBehaviour
{

    [SerializeField] private float speed = 3f;
    private void Start()
    { }

    private void FixedUpdate()
    {
        if (gameObject.tag == "saga")
        {
            gameObject.transform.Rotate(Vector3.back, Time.deltaTime * speed);
        }
        else
        {
            gameObject.transform.Rotate(Vector3.forward, Time.deltaTime * speed);
        }


    }
}
