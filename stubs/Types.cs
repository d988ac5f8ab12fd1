// Stand-in for the Unity engine, not the engine itself: the value types, components and services
// that the game's scripts call. Nothing is drawn or heard: sounds and opened addresses are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0f) { }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    /// <summary>Blank art: only a name.</summary>
    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    /// <summary>No physics: the host delivers collisions by SendMessage.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public class Collider2D : Component { }

    public enum KeyCode { A, D, T, Tab }

    /// <summary>Set by the host.</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static bool mouseButton;
        public static Vector3 mousePosition;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButton(int button) => button == 0 && mouseButton;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Screen
    {
        public static int width = 720, height = 1280;
    }

    /// <summary>An orthographic camera at the origin.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 5f;
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(
            (position.x * 2f / Screen.width - 1f) * orthographicSize * Screen.width / Screen.height,
            (position.y * 2f / Screen.height - 1f) * orthographicSize, position.z);
    }

    public static class Application
    {
        public static string bundleIdentifier = "com.example.game";
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("sound play " + gameObject.name);
        public void Pause() => Console.WriteLine("sound pause " + gameObject.name);
    }

    /// <summary>Kept in PlayerPrefs.txt beside the program, so saves last from one start to the next.</summary>
    public static class PlayerPrefs
    {
        static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static readonly Dictionary<string, object> prefs = !File.Exists(path) ? new Dictionary<string, object>()
            : File.ReadAllLines(path).Select(line => line.Split('\t', 3))
                .ToDictionary(f => f[0], f => f[1] == "int" ? (object)int.Parse(f[2]) : f[2]);

        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int value ? value : 0;
        public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        public static void DeleteAll()
        {
            prefs.Clear();
            File.Delete(path);
        }

        static void Set(string key, object value)
        {
            if (Equals(prefs.GetValueOrDefault(key), value)) return;
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text = ""; }
    public class Image : Component { public Color color = new Color(1f, 1f, 1f, 1f); }
}
