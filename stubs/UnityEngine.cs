// A plain stand-in for the Unity engine: only the members the scripts call.
// The host runs the frames with PlayerLoop and sends what physics and input would.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public static class Mathf
{
    public static float Abs(float f) => System.Math.Abs(f);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Time
{
    public static float time, deltaTime = 0.02f;
    public static int frameCount;
}

public static class Debug
{
    public static void LogError(object message) => System.Console.Error.WriteLine(message);
}

public class SerializeField : System.Attribute { }

public class Object
{
    /// <summary>
    /// Removes only this object and does so at once, unlike Unity, which destroys later in the
    /// frame and takes the children too.
    /// </summary>
    public static void Destroy(GameObject obj)
    {
        if (GameObject.scene.Remove(obj)) obj.SendMessage("OnDestroy");
    }

    public static T FindObjectOfType<T>() where T : Object => GameObject.scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();

    /// <summary>
    /// The copy's transform starts at the origin facing +z, unlike Unity, which copies the
    /// original's position and rotation.
    /// </summary>
    public static T Instantiate<T>(T original) where T : Object
    {
        var source = original as GameObject;
        var copy = new GameObject(source.name) { tag = source.tag };
        foreach (var component in source.components) copy.Add((Component)component.MemberwiseClone());
        return copy as T;
    }
}

public class GameObject : Object
{
    internal static List<GameObject> scene = new List<GameObject>();
    internal List<Component> components = new List<Component>();
    public string name, tag;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        PlayerLoop.fresh.Add(component);
        Call(component, "Awake");
        return component;
    }

    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);

    /// <summary>
    /// A method that no component has is skipped silently, unlike Unity, whose default SendMessage
    /// logs an error when there is no receiver.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components.ToArray()) Call(component, methodName, value);
    }

    internal static void Call(Component component, string methodName, object value = null)
    {
        var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(component, method.GetParameters().Length > 0 ? new[] { value } : null);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();
    public T GetComponentInParent<T>() where T : Component => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class Transform : Component
{
    public Vector3 position, forward = Vector3.forward;
    public Transform parent;

    // In the transform's own axes, turned by its yaw.
    public void Translate(Vector3 v) => position += new Vector3(forward.z * v.x + forward.x * v.z, v.y, forward.z * v.z - forward.x * v.x);
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
}

public class Collider : Component { }

public class Animation : Component
{
    string playing;
    public void Play(string animation) => playing = animation;
    public bool IsPlaying(string animation) => playing == animation;
}

public static class Resources
{
    static List<GameObject> prefabs = new List<GameObject>();

    public static void Add(GameObject prefab)
    {
        GameObject.scene.Remove(prefab);
        prefabs.Add(prefab);
    }

    public static T Load<T>(string path) where T : Object => prefabs.Find(p => p.name == path) as T;
}

public static class PlayerLoop
{
    internal static List<Component> fresh = new List<Component>();

    /// <summary>
    /// Runs FixedUpdate exactly once per frame with a fixed 0.02 step and calls disabled behaviours
    /// too, unlike Unity, which skips them.
    /// </summary>
    public static void Frame()
    {
        Time.frameCount++;
        Time.time += Time.deltaTime;
        var starting = fresh.ToArray();
        fresh.Clear();
        foreach (var component in starting)
            if (GameObject.scene.Contains(component.gameObject)) GameObject.Call(component, "Start");
        foreach (string message in new[] { "FixedUpdate", "Update" })
            foreach (var g in GameObject.scene.ToArray()) g.SendMessage(message);
    }

    public static void Clear()
    {
        foreach (var g in GameObject.scene.ToArray()) Object.Destroy(g);
    }
}
