using UnityEngine;

public class HalfDonut : MonoBehaviour
{
    [SerializeField]
    private float delta = 1.2f; // oscillate around this delta value.
    [SerializeField]
    private float speed = 2f; // speed at which to oscillate.
    [SerializeField]
    private float direction = 1f; // Change to -1f for opposite rotation.
    private Quaternion startRotation;
    void Start()
    {
        startRotation = transform.rotation; // The start rotation.
    }
    void Update()
    {
        Quaternion temp = startRotation;
        // This edits a raw quaternion component, not an angle, so delta is not in degrees.
        temp.x += (direction * (delta * Mathf.Sin(Time.time * speed)));
        transform.rotation = temp; // angle with the X between -d to + d
    }
}
