// Stand-in for the Unity engine, which can't run here: what the game calls, and Engine, our own frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public Object() => Engine.All.Add(this);
    public static implicit operator bool(Object o) => Engine.All.Contains(o);
    /// <summary>
    /// Removes the object at once, along with a GameObject's components, whereas Unity waits until
    /// the end of the frame.
    /// </summary>
    public static void Destroy(Object o) { Engine.All.Remove(o); (o as GameObject)?.components.ForEach(Destroy); }
    public static void DontDestroyOnLoad(Object o) { }
    public static GameObject Instantiate(GameObject o, Vector3 position, Quaternion rotation) =>
        new(o.name + "(Clone)") { transform = { position = position, rotation = rotation } };
    public static T FindObjectOfType<T>() => Engine.All.OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    public Transform transform;
    public bool activeSelf = true;
    internal List<Component> components = [];
    public GameObject(string name) { this.name = name; components.Add(transform = new() { gameObject = this, name = name }); }
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this, name = name };
        components.Add(c);
        Engine.Call(c, "Awake");
        return c;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only sets the flag, so Frame still updates the object's behaviours, whereas Unity stops
    /// them.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public void SendMessage(string method, object value) => components.ForEach(c => Engine.Call(c, method, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;
    internal IEnumerator routine;
    internal float wake;
    public static void print(object message) => Debug.Log(message);
}

public class Transform : Component
{
    public Vector3 position, localEulerAngles, localScale = new(1, 1, 1);
    public Quaternion rotation;
    Transform up;
    readonly List<Transform> children = [];
    public Transform parent { get => up; set { up?.children.Remove(this); up = value; up?.children.Add(this); } }
    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion { }
public class Collider : Component { }
public class Collision { public Collider collider; }
public class Material : Object { }
public class MeshRenderer : Component { public Material material; }
public class AudioClip : Object { }
public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine(clip.name); }
public record WaitForSeconds(float seconds);

/// <summary>
/// Max is never returned here, whereas Unity's float Range includes it.
/// </summary>
public static class Random { public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min); }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = [];
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Engine
{
    public static readonly List<Object> All = [];
    static float time;
    static Action next;
    public static void Later(Action action) => next += action;

    public static object Call(Object o, string method, params object[] args) =>
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(o, args);

    public static void Frame(float seconds)
    {
        time += seconds;
        var due = next;
        next = null;
        due?.Invoke();
        foreach (var b in All.OfType<MonoBehaviour>().ToList().Where(b => b))
        {
            if (!b.started)
                (b.started, b.routine) = (true, Call(b, "Start") as IEnumerator);
            Call(b, "Update");
            if (b && b.routine != null && time >= b.wake)
                b.wake = b.routine.MoveNext() && b.routine.Current is WaitForSeconds w ? time + w.seconds : float.MaxValue;
        }
    }
}
