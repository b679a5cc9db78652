using System.Collections.Generic;
using UnityEngine;

public class Drawing : MonoBehaviour
{
    private List<Vector3> points = new List<Vector3>();
    private LineRenderer lineRenderer;
    private Camera camera;

    private void Start()
    {
        lineRenderer = GetComponent<LineRenderer>();
        camera = Camera.main;
    }

    /// <summary>
    /// Input is polled in FixedUpdate, so a short Fire2 press can be missed between physics steps.
    /// </summary>
    private void FixedUpdate()
    {
        if (Input.GetButton("Fire1"))
        {
            Draw();
        }
        if (Input.GetButtonDown("Fire2"))
        {
            points.Clear();
        }
    }

    void Draw()
    {
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);

        // Only points on colliders within 100 units are added, so drawing over empty sky does
        // nothing.
        if (Physics.Raycast(ray, out RaycastHit hit, 100))
        {
            Vector3 point = hit.point;
            points.Add(point);

            // The count must be set before SetPositions, or extra points are dropped.
            lineRenderer.positionCount = points.Count;
            // Rebuilds the whole array per point, so cost grows with line length.
            lineRenderer.SetPositions(points.ToArray());
        }
    }
}
