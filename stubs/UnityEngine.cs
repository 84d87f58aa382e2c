// A stand-in for the Unity engine: only what src/, the example and the tests call. Engine does
// the engine's part: the scene file and the player loop.
using System;
using System.Collections.Generic;
using System.Reflection;
using Numerics = System.Numerics;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 left => new Vector3(-1, 0, 0);
    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 down => new Vector3(0, -1, 0);
    public static Vector3 forward => new Vector3(0, 0, 1);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -1 * b;
    public static Vector3 operator *(float d, Vector3 a) => new Vector3(d * a.x, d * a.y, d * a.z);

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public enum Space
{
    World,
    Self
}

public class SerializeField : Attribute
{
}

public static class Time
{
    // Engine steps frames of a tenth of a second.
    public static float deltaTime = 0.1f;
}

public static class Input
{
    // Filled by the host; an axis not set up throws, as in Unity.
    public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

    public static float GetAxis(string axisName) => axes[axisName];
}

public class Transform
{
    public Vector3 position;
    private Numerics.Quaternion rotation = Numerics.Quaternion.Identity;

    // About the local axes: z, then x, then y, after the current rotation, as in Unity.
    public void Rotate(Vector3 eulers)
    {
        Vector3 radians = MathF.PI / 180 * eulers;
        rotation *= Numerics.Quaternion.CreateFromYawPitchRoll(radians.y, radians.x, radians.z);
    }

    public void Translate(Vector3 translation, Space relativeTo = Space.Self)
    {
        position += relativeTo == Space.World ? translation : TransformDirection(translation);
    }

    public Vector3 TransformDirection(Vector3 direction)
    {
        Numerics.Vector3 turned = Numerics.Vector3.Transform(new Numerics.Vector3(direction.x, direction.y, direction.z), rotation);
        return new Vector3(turned.X, turned.Y, turned.Z);
    }
}

public class GameObject
{
    public readonly Transform transform = new Transform();

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T { gameObject = this };
        Engine.behaviours.Add(component);
        return component;
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    internal bool started;
}

public static class Engine
{
    public static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    private const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Set(MonoBehaviour behaviour, string field, object value)
    {
        behaviour.GetType().GetField(field, members).SetValue(behaviour, value);
    }

    // Start once on each behaviour before its first frame, then Update on each every frame.
    public static void Run(int frames)
    {
        foreach (MonoBehaviour behaviour in behaviours.FindAll(behaviour => !behaviour.started))
        {
            behaviour.started = true;
            Call(behaviour, "Start");
        }
        for (int frame = 0; frame < frames; frame++)
        {
            behaviours.ForEach(behaviour => Call(behaviour, "Update"));
        }
    }

    private static void Call(MonoBehaviour behaviour, string method)
    {
        behaviour.GetType().GetMethod(method, members)?.Invoke(behaviour, null);
    }
}
