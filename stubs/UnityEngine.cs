// A stand-in for Unity, not the engine: the members that src/ calls and example/ needs to play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

/// <summary>
/// Imitates a small part of Unity: a fixed 60-frames-per-second loop that sends Update and
/// OnCollisionStay messages by reflection and resumes coroutines once their WaitForSeconds is due.
/// </summary>
public class SerializeField : Attribute { }

public record Collision(GameObject gameObject);

public record WaitForSeconds(float seconds);

public static class Time
{
    public static int frameCount;
    /// <summary>
    /// This stub fixes it at one sixtieth of a second, while Unity measures each frame's real time.
    /// </summary>
    public static float deltaTime = 1f / 60;
    public static float time => frameCount / 60f;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Application
{
    public static List<Action> levels = new(); // the scenes of a build, as builders
    public static int loadedLevel;
    public static void LoadLevel(int index)
    {
        GameObject.scene.Clear();
        loadedLevel = index;
        levels[index]();
    }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 forward => new(0, 0, 1);
    public Vector3 normalized => this == default ? this : N.Vector3.Normalize(this);
    public static Vector3 operator *(Vector3 v, float f) => (N.Vector3)v * f;
    public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
}

public record struct Quaternion(N.Quaternion value)
{
    public static Quaternion identity => new(N.Quaternion.Identity);
    // Unity turns by z, then x, then y, as yaw y, pitch x and roll z do.
    public static Quaternion Euler(Vector3 euler)
    {
        N.Vector3 r = euler * (MathF.PI / 180);
        return new(N.Quaternion.CreateFromYawPitchRoll(r.Y, r.X, r.Z));
    }
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public void Translate(Vector3 v) => position = (N.Vector3)position + N.Vector3.Transform(v, rotation.value);
}

public class GameObject
{
    public static List<GameObject> scene = new();
    static List<(GameObject owner, IEnumerator routine, float due)> routines = new();
    public string tag = "Untagged";
    public float radius;
    public Transform transform = new();

    public bool CompareTag(string tag) => this.tag == tag;

    /// <summary>
    /// In this stub it returns nothing, while Unity's Instantiate returns the clone.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = (GameObject)original.MemberwiseClone();
        copy.transform = new Transform { position = position, rotation = rotation };
        scene.Add(copy);
        copy.Send("Start");
    }

    /// <summary>
    /// This stub removes the object at once, while Unity destroys it only after the current frame's
    /// update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => scene.Remove(obj);

    protected static void Resume(GameObject owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add((owner, routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
    }

    public static void Play(float seconds)
    {
        for (int frames = (int)MathF.Round(seconds * 60); frames > 0; frames--)
        {
            Time.frameCount++;
            foreach (var obj in scene.ToArray())
                obj.Send("Update");
            foreach (var r in routines.ToArray())
                if (r.due <= Time.time && routines.Remove(r) && scene.Contains(r.owner))
                    Resume(r.owner, r.routine);
            foreach (var a in scene.ToArray())
                foreach (var b in scene.ToArray())
                    if (a != b && a.radius > 0 && b.radius > 0 && N.Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
                        a.Send("OnCollisionStay", new Collision(b));
        }
    }

    // Messages go to the script's own method of that name, where it has one.
    void Send(string message, params object[] args) =>
        GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, args);

    // Sets a private [SerializeField] field, as a scene or prefab file would.
    public void Serialize(string field, object value) =>
        GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, value);
}

public class MonoBehaviour : GameObject
{
    public GameObject gameObject => this;
    public void StartCoroutine(IEnumerator routine) => Resume(this, routine);
}
