/*
 * Draws a polyline on colliders under the mouse. While Fire1 is held, each physics step raycasts
 * from the cursor and appends the hit point to the LineRenderer. A Fire2 press erases the whole
 * line.
 */
using System.Collections.Generic;
using UnityEngine;

public class Drawing : MonoBehaviour
{
    private List<Vector3> points = new List<Vector3>();
    private LineRenderer lineRenderer;
    private Camera camera;
    private bool clearPressed;

    private void Start()
    {
        lineRenderer = GetComponent<LineRenderer>();
        camera = Camera.main;
    }

    private void Update()
    {
        // The press is caught in Update and latched with |= because FixedUpdate may not run on the
        // frame the button goes down.
        clearPressed |= Input.GetButtonDown("Fire2");
    }

    private void FixedUpdate()
    {
        if (Input.GetButton("Fire1"))
        {
            Draw();
        }
        // Clearing runs after Draw in the same step, so a point added in that step is wiped too.
        if (clearPressed)
        {
            points.Clear();
            lineRenderer.positionCount = 0;
            clearPressed = false;
        }
    }

    void Draw()
    {
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);

        // A ray that hits nothing within 100 units adds no point.
        if (Physics.Raycast(ray, out RaycastHit hit, 100))
        {
            points.Add(hit.point);

            lineRenderer.positionCount = points.Count;
            lineRenderer.SetPositions(points.ToArray());
        }
    }
}
