// A plain stand-in for the Unity engine, which does not run here.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object
{
    bool destroyed;

    public static implicit operator bool(Object obj) => obj is { destroyed: false };

    /// <summary>
    /// Marks the object dead at once; Unity defers destruction until after the current update loop.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;

    public static GameObject Instantiate(GameObject original)
    {
        GameObject clone = new() { tag = original.tag };
        foreach (Component component in original.components)
        {
            Component copy = (Component)component.MemberwiseClone();
            copy.gameObject = clone;
            clone.components.Add(copy);
        }
        GameObject.sceneObjects.Add(clone);
        clone.SendMessage("Awake");
        // Start is sent at once here; Unity calls it just before the object's first update.
        clone.SendMessage("Start");
        return clone;
    }
}

public class GameObject : Object
{
    public static List<GameObject> sceneObjects = new();
    internal List<Component> components = new();
    public string tag;
    public Transform transform;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, params object[] values)
    {
        foreach (Component component in components)
        { component.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(component, values); }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class SerializeField : System.Attribute { }
public enum ForceMode2D { Impulse }
public record struct Color(float r, float g, float b, float a);
public record struct Transform(Vector3 position);

public class SpriteRenderer : Component
{
    public Color color = new(1, 1, 1, 1);
}

public class Rigidbody2D : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode2D mode) => velocity += force;
}

public record Collision2D(Collider2D collider)
{
    public GameObject gameObject => collider.gameObject;
}

public static class Physics2D
{
    static List<(Object, Object)> ignoredPairs = new();
    /// <summary>
    /// The ignore argument is dropped, so false still adds the pair; in Unity false restores
    /// collision.
    /// </summary>
    public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true) => ignoredPairs.Add((collider1, collider2));
    public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2) => ignoredPairs.Contains((collider1, collider2)) || ignoredPairs.Contains((collider2, collider1));
}

public static class Time
{
    public static float fixedDeltaTime = 0.02f;
    public static float fixedTime;
}

public static class Random
{
    static System.Random generator = new();
    public static int seed { set => generator = new(value); }
    public static float Range(float min, float max) => min + generator.NextSingle() * (max - min);
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}
