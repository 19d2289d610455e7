// Stand-in for the Unity engine: only what src/ calls and example/ sets or reads.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Object
{
    public static List<GameObject> made = new();
    /// <summary>
    /// The object leaves the list at once, unlike Unity, which destroys it after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject gameObject) => made.Remove(gameObject);

    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        made.Add(new() { tag = original.tag, transform = new() { position = position } });
}

public class GameObject : Object { public string tag; public Transform transform; }
public class Transform { public Vector3 position; }

public class Component : Object
{
    public static List<Component> all = new();
    public GameObject gameObject;
    public Component() => all.Add(this);
    public string tag => gameObject.tag;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() where T : Component => (T)all.Find(c => c is T && c.gameObject == gameObject);
}

public class MonoBehaviour : Component
{
    public static List<IEnumerator> routines = new();
    public void StartCoroutine(IEnumerator routine) { routine.MoveNext(); routines.Add(routine); }
}

public class Rigidbody2D : Component { public Vector2 velocity; }
public class Collider2D : Component { }
public class Collision2D { public Collider2D collider; public GameObject gameObject => collider.gameObject; }
public class WaitForSeconds(float seconds) { public float end = Time.time + seconds; }

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float f) => new(a.x * f, a.y * f);
}

public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; }
/// <summary>
/// The angles are ignored and a default struct comes back, unlike Unity, which builds that
/// rotation.
/// </summary>
public struct Quaternion { public static Quaternion Euler(float x, float y, float z) => new(); }
public static class Time { public static float time, deltaTime; }

public static class Input
{
    public static string key;
    static int Held(string name) => key == name ? 1 : 0;
    public static float GetAxisRaw(string axis) => axis == "Horizontal" ? Held("right") - Held("left") : Held("up") - Held("down");
    /// <summary>
    /// The button name is ignored and the result is true on any frame the key is escape, unlike
    /// Unity, which reports the named button only on the frame it is pressed.
    /// </summary>
    public static bool GetButtonDown(string button) => key == "escape";
}

public static class Mathf
{
    public static float Min(float a, float b) => System.Math.Min(a, b);
    public static int FloorToInt(float f) => (int)System.Math.Floor(f);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
public static class Application { public static bool quit; public static void Quit() => quit = true; }
