// Stands in for the Unity engine: only what src/ and the example call. Engine runs the scene.
using System.Numerics;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public static implicit operator System.Numerics.Vector3(Vector3 v) => new(v.x, v.y, v.z);
    public static implicit operator Vector3(System.Numerics.Vector3 v) => new(v.X, v.Y, v.Z);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public class Object
{
    public static void Destroy(Object obj)
    {
        // The object is removed at once, whereas Unity defers destruction to the end of the frame.
        if (obj is GameObject o) Engine.scene.Remove(o);
        if (obj is Component c) c.gameObject.components.Remove(c);
    }

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { components = ((GameObject)original).components.ConvertAll(c => (Component)c.MemberwiseClone()) };
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        Engine.Add(copy);
        return copy;
    }
}

public class GameObject : Object
{
    public List<Component> components = new();
    public GameObject() => AddComponent<Transform>();
    public Transform transform => GetComponent("Transform") as Transform;
    public Rigidbody rigidbody => GetComponent("Rigidbody") as Rigidbody;
    public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Rigidbody rigidbody => gameObject.rigidbody;
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Vector3 localScale = new(1, 1, 1);
    public Vector3 TransformDirection(Vector3 v) => System.Numerics.Vector3.Transform(v, rotation);

    public void Rotate(float x, float y, float z)
    {
        const float degree = MathF.PI / 180;
        rotation *= Quaternion.CreateFromYawPitchRoll(y * degree, x * degree, z * degree);
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public float drag, sleepVelocity, sleepAngularVelocity;
    /// <summary>
    /// Sleep here means speed below sleepVelocity alone, whereas in Unity the physics engine
    /// decides when a body sleeps.
    /// </summary>
    public bool IsSleeping() => ((System.Numerics.Vector3)velocity).Length() < sleepVelocity;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Time
{
    public static float time;
    public const float deltaTime = 0.02f;
}

public static class Input
{
    public static HashSet<string> held = new();
    public static bool GetButton(string name) => held.Contains(name);
}

public static class Engine
{
    public static List<GameObject> scene = new();

    public static void Add(GameObject obj)
    {
        scene.Add(obj);
        // Start runs as soon as the object is added, whereas Unity waits until just before the
        // object's first update.
        Call(obj, "Start");
    }

    public static void Step()
    {
        Time.time += Time.deltaTime;
        // Only drag is applied, before FixedUpdate, and positions never follow velocity, whereas
        // Unity runs FixedUpdate first and then moves bodies.
        foreach (var o in scene)
            if (o.rigidbody is Rigidbody r) r.velocity *= 1 - r.drag * Time.deltaTime;
        foreach (var o in scene.ToArray()) Call(o, "FixedUpdate");
    }

    static void Call(GameObject obj, string method)
    {
        foreach (var c in obj.components.ToArray()) c.GetType().GetMethod(method)?.Invoke(c, null);
    }
}
