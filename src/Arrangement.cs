/*
 * Each frame writes this object's distance to the wall into a text label, as whole units followed
 * by "m".
 */
using UnityEngine;
using UnityEngine.UI;

public class Arrangement : MonoBehaviour
{
    [SerializeField] Transform wallTrans;
    [SerializeField] Text mesafe;
    float distance;

    private void Update()
    {
        distance = Vector3.Distance(wallTrans.position, transform.position);
        distance = Mathf.Round(distance);
        mesafe.text = distance.ToString() + "m";
    }

}
