// Stand-in for the Unity engine.
global using Color = System.Numerics.Vector4;
global using Quaternion = System.Numerics.Quaternion;
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;

namespace UnityEngine;

public static class Numerics
{
    extension(Vector3 vector)
    {
        public float x => vector.X;
        public float y => vector.Y;
        public float z => vector.Z;
    }

    extension(Quaternion)
    {
        public static Quaternion LookRotation(Vector3 f) => Quaternion.CreateFromRotationMatrix(System.Numerics.Matrix4x4.CreateWorld(default, -f, Vector3.UnitY));
    }

    extension(Color)
    {
        public static Color black => new(0, 0, 0, 1);
        public static Color grey => new(0.5f, 0.5f, 0.5f, 1);
    }
}

public class GameObject
{
    static List<GameObject> made = new();
    List<Component> components = new();
    public string tag;
    public Transform transform = new();
    public bool activeSelf = true;

    public GameObject() => made.Add(this);

    public void SetActive(bool value) => activeSelf = value;

    public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    /// <summary>
    /// A tag that no object has gives null here, unlike Unity, which throws for an undefined tag.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => made.FindLast(gameObject => gameObject.tag == tag);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public AudioSource audio => (AudioSource)gameObject.GetComponent(typeof(AudioSource));
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
}

public class Camera : Component
{
    public Color backgroundColor;
}

public class Collider : Component;

public class AudioClip;

public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying;

    public void Play() => isPlaying = true;

    public void Stop() => isPlaying = false;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
}

public static class Mathf
{
    public static float PingPong(float t, float length) => length - MathF.Abs(t % (length * 2) - length);
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Time
{
    /// <summary>
    /// Unlike Unity, where these are read-only and advanced by the engine, here they are plain
    /// fields that change only when assigned.
    /// </summary>
    public static float time, deltaTime;
}

public static class Application
{
    public static string loadedLevelName;

    /// <summary>
    /// Only records the name; unlike Unity, no scene is loaded.
    /// </summary>
    public static void LoadLevel(string name) => loadedLevelName = name;
}
