// Stand-in of the Unity engine, not Unity's code: values, time, input, logging, files and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0, 0);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is excluded, as in Unity's int overload.
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public const float frameTime = 1f / 60;

        public static float timeScale = 1;

        public static float deltaTime { get; private set; }

        public static float time { get; private set; }

        internal static void Advance()
        {
            deltaTime = frameTime * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1;
            deltaTime = 0;
            time = 0;
        }
    }

    public static class Screen
    {
        public static int width => 1920;

        public static int height => 1080;
    }

    public static class Debug
    {
        public static TextWriter output = Console.Out;

        public static void Log(object message) => output.WriteLine(message);

        public static void LogError(object message) => output.WriteLine("ERROR: " + message);
    }

    public static class Application
    {
        public static string persistentDataPath { get; set; }

        public static string dataPath => AppContext.BaseDirectory;

        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");

        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    // Public fields to and from JSON, handed on to System.Text.Json.
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T>(string json) => string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, options);
    }

    public enum KeyCode { E, I, Escape, Joystick1Button0 }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<string> buttons = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void PressKey(KeyCode key) => keys.Add(key);

        public static void PressButton(string name) => buttons.Add(name);

        public static void SetAxis(string name, float value) => axes[name] = value;

        internal static void Clear()
        {
            keys.Clear();
            buttons.Clear();
        }

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        public static bool GetButtonDown(string name) => buttons.Contains(name);

        public static bool GetButton(string name) => buttons.Contains(name);

        public static float GetAxisRaw(string name) => axes.TryGetValue(name, out var v) ? v : 0;
    }

    public static class Resources
    {
        static readonly Dictionary<string, List<Object>> assets = new Dictionary<string, List<Object>>();

        public static void Add(string path, params Object[] objects) => assets[path] = objects.ToList();

        internal static void Clear() => assets.Clear();

        public static Object Load(string path) => Load<Object>(path);

        // A TextAsset that the host did not register is read from Resources/<path>.json or .txt.
        public static T Load<T>(string path) where T : Object
        {
            if (assets.TryGetValue(path, out var found)) return found.OfType<T>().FirstOrDefault();
            if (!typeof(T).IsAssignableFrom(typeof(TextAsset))) return null;
            var file = new[] { ".json", ".txt" }.Select(e => Path.Combine(Application.dataPath, "Resources", path + e)).FirstOrDefault(File.Exists);
            return file == null ? null : (T)(Object)new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }

        public static T[] LoadAll<T>(string path) where T : Object =>
            assets.Where(a => a.Key == path || a.Key.StartsWith(path + "/")).SelectMany(a => a.Value).OfType<T>().ToArray();
    }

    public class PropertyAttribute : Attribute { }

    public class RangeAttribute : PropertyAttribute
    {
        public RangeAttribute(float min, float max) { }
    }
}
