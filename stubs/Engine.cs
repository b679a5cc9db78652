// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Time
{
    /// <summary>
    /// timeScale here does not scale deltaTime; in Unity a timeScale of 0 makes deltaTime 0.
    /// </summary>
    public static float deltaTime, time, timeScale = 1;
}

public enum KeyCode
{
    W
}

public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static readonly HashSet<string> buttons = new(), buttonsDown = new();
    public static readonly HashSet<KeyCode> keys = new();
    public static Vector3 mousePosition;

    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
    public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public static class Screen
{
    public static int width, height;
}

public static class Application
{
    public static event Action quitting;

    public static void Quit() => quitting?.Invoke();
}

public struct Ray(Vector3 origin, Vector3 direction)
{
    public Vector3 origin = origin, direction = direction.normalized;
}

public struct RaycastHit
{
    public Vector3 point;
}

public class Camera : Component
{
    public float orthographicSize = 5;

    public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.tag == "MainCamera");

    /// <summary>
    /// Always projects orthographically, though a Unity camera is perspective unless set otherwise.
    /// </summary>
    public Ray ScreenPointToRay(Vector3 pos)
    {
        float up = (pos.y / Screen.height * 2 - 1) * orthographicSize;
        float right = (pos.x / Screen.width * 2 - 1) * orthographicSize * Screen.width / Screen.height;
        Vector3 offset = transform.TransformDirection(new(right, up, 0));
        return new Ray(transform.position + offset, transform.TransformDirection(Vector3.forward));
    }
}

public static class Physics
{
    /// <summary>
    /// Colliders act as unrotated boxes sized by localScale, unlike Unity's real collider shapes.
    /// </summary>
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
    {
        float nearest = Object.FindObjectsOfType<Collider>().Select(c => Entry(ray, c.transform)).Append(float.PositiveInfinity).Min();
        hitInfo = new() { point = ray.origin + ray.direction * nearest };
        return nearest <= maxDistance;
    }

    static float Entry(Ray ray, Transform box)
    {
        Vector3 origin = ray.origin - box.position, direction = ray.direction, half = box.localScale * 0.5f;
        float near = float.NegativeInfinity, far = float.PositiveInfinity;
        foreach ((float o, float d, float h) in new[] { (origin.x, direction.x, half.x), (origin.y, direction.y, half.y), (origin.z, direction.z, half.z) })
        {
            float a = (-h - o) / d, b = (h - o) / d;
            near = Math.Max(near, Math.Min(a, b));
            far = Math.Min(far, Math.Max(a, b));
        }
        return near <= far && near >= 0 ? near : float.PositiveInfinity;
    }
}

public class Collider : Component
{
}

public class Collision
{
    public GameObject gameObject;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public Vector3 position => transform.position;

    public void MovePosition(Vector3 position) => transform.position = position;
    /// <summary>
    /// There is no physics step here: velocity never moves the object, and the force applies at
    /// once as if mass were 1.
    /// </summary>
    public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
}

public class Animator : Component
{
    readonly Dictionary<string, bool> bools = new();

    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class LineRenderer : Component
{
    Vector3[] positions = [];

    public int positionCount
    {
        get => positions.Length;
        set => Array.Resize(ref positions, value);
    }

    public void SetPositions(Vector3[] positions) => Array.Copy(positions, this.positions, Math.Min(positions.Length, positionCount));
    public Vector3 GetPosition(int index) => positions[index];
}

public class SpriteRenderer : Component
{
    public Vector2 size;
}
