using UnityEngine;

public class Rotator : MonoBehaviour
{
    // speed of the rotation
    [SerializeField]
    private float speed = 2f;


    //rotates the object on the y-axis at the specified pre-determined speed
    void FixedUpdate()
    {
        // Only "RotatorSag" spins one way; any other tag spins the other way.
        if(gameObject.tag == "RotatorSag")
        {
            gameObject.transform.Rotate(Vector3.up, Time.deltaTime * speed);
        }
        else
        {
            gameObject.transform.Rotate(Vector3.down, Time.deltaTime * speed);
        }
       
    }
}
