// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Numerics = System.Numerics;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public class Object
{
    public static T[] FindObjectsOfType<T>() where T : Object =>
        GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Unlike Unity, this runs no Awake on the copy and skips the Transform, so the original's
        // localScale is not carried over.
        GameObject copy = new() { tag = original.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (Component component in original.components.Skip(1))
        {
            Component added = copy.Add((Component)Activator.CreateInstance(component.GetType()));
            FieldInfo[] fields = component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo field in fields.Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))))
            {
                field.SetValue(added, field.GetValue(component));
            }
        }
        return copy;
    }
}

public class GameObject : Object
{
    internal static List<GameObject> scene = new();
    internal readonly List<Component> components = new();
    /// <summary>
    /// Any string is accepted here; Unity throws when a tag not defined in the project is assigned.
    /// </summary>
    public string tag = "Untagged";
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject()
    {
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only flips the flag; Unity would also run OnEnable or OnDisable.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    /// <summary>
    /// A message no component handles is silently ignored here, while Unity's default logs an error
    /// for a missing receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 localScale = new(1, 1, 1);

    public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

    public void Rotate(Vector3 axis, float angle)
    {
        rotation = rotation * Quaternion.From(Numerics.Quaternion.CreateFromAxisAngle(new(axis.x, axis.y, axis.z), angle * MathF.PI / 180));
    }
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 up => new(0, 1, 0);
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 left => new(-1, 0, 0);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 back => new(0, 0, -1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3();

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float distance = Distance(current, target);
        return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
    }
}

public struct Vector2
{
    public float x, y;

    public static implicit operator Vector2(Vector3 v) => new() { x = v.x, y = v.y };
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public struct Quaternion(float x, float y, float z, float w)
{
    public float x = x, y = y, z = z, w = w;

    public static Quaternion identity => new(0, 0, 0, 1);

    public static Quaternion operator *(Quaternion a, Quaternion b) => From(To(a) * To(b));

    public static Vector3 operator *(Quaternion rotation, Vector3 point)
    {
        Numerics.Vector3 turned = Numerics.Vector3.Transform(new(point.x, point.y, point.z), To(rotation));
        return new(turned.X, turned.Y, turned.Z);
    }

    internal static Quaternion From(Numerics.Quaternion q) => new(q.X, q.Y, q.Z, q.W);
    static Numerics.Quaternion To(Quaternion q) => new(q.x, q.y, q.z, q.w);
}

public static class Mathf
{
    public static float Round(float f) => MathF.Round(f);
    public static float Sin(float f) => MathF.Sin(f);
}

public static class Random
{
    public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
    /// <summary>
    /// NextSingle never returns 1, so maxInclusive is never reached, whereas Unity's float Range
    /// can return it.
    /// </summary>
    public static float Range(float minInclusive, float maxInclusive) => minInclusive + System.Random.Shared.NextSingle() * (maxInclusive - minInclusive);
}
