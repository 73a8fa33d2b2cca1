// A stand-in for the Unity engine, not the engine itself: the open scene, the life cycle of its
// scripts, level loading, input, saved preferences and the other statics that src/ calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>What the engine does between the scripts: the example drives it.</summary>
    public static class Engine
    {
        public static List<GameObject> Objects = new List<GameObject>();
        /// <summary>The builder of each scene, by the name that Application.LoadLevel takes.</summary>
        public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static string level;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Loads a level asked for, then runs Awake, Start, Update and OnGUI on active objects.</summary>
        public static void Frame()
        {
            if (level != null)
            {
                Objects.Clear();
                var name = level;
                level = null;
                Scenes[name]();
            }
            Pass(m => !m.woken, m => { m.woken = true; Send(m, "Awake"); });
            Pass(m => m.woken && !m.started, m => { m.started = true; Send(m, "Start"); });
            Pass(m => m.started, m => Send(m, "Update"));
            Pass(m => m.started, m => Send(m, "OnGUI"));
            Input.EndFrame();
        }

        static void Pass(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
        {
            foreach (var o in Objects.ToArray())
                foreach (var m in o.components.OfType<MonoBehaviour>().ToArray())
                    if (!o.destroyed && o.activeInHierarchy && when(m)) act(m);
        }

        /// <summary>Calls a message by name, private methods included, as SendMessage does.</summary>
        public static void Send(MonoBehaviour target, string message)
        {
            var key = (target.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null) ((Action)Delegate.CreateDelegate(typeof(Action), target, method))();
        }

        /// <summary>OnApplicationQuit to every object, then the preferences are written.</summary>
        public static void Quit()
        {
            foreach (var o in Objects.ToArray()) o.SendMessage("OnApplicationQuit");
            PlayerPrefs.Save();
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.level = name;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        static bool held, down, up;
        public static bool GetKey(KeyCode key) => held;
        public static bool GetKeyDown(KeyCode key) => down;
        public static bool GetKeyUp(KeyCode key) => up;

        /// <summary>The left button goes down or up; GetKeyDown or GetKeyUp holds until the frame ends.</summary>
        public static void SetButton(bool pressed)
        {
            down = pressed && !held;
            up = held && !pressed;
            held = pressed;
        }

        internal static void EndFrame() => down = up = false;
    }

    public class Event
    {
        public static Event current = new Event();
        public Vector2 mousePosition => Input.mousePosition;
    }

    public static class GUI
    {
        /// <summary>What DrawTexture drew last.</summary>
        public static Texture2D drawn;
        public static void DrawTexture(Rect position, Texture2D image) => drawn = image;
    }

    public static class Time { public const float deltaTime = 0.02f; }
    public static class Screen { public static bool showCursor = true; }
    public static class AudioListener { public static bool pause; }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int seed { set => random = new System.Random(value); }
        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>Int and string values, kept in a plain text file: one "i|s TAB key TAB value" a line.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        static string file = "PlayerPrefs.txt";

        /// <summary>Reads the values saved in a file, which Save then writes.</summary>
        public static void Open(string path)
        {
            file = path;
            values = new Dictionary<string, object>();
            if (!File.Exists(path)) return;
            foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t', 3)))
                values[parts[1]] = parts[0] == "i" ? int.Parse(parts[2]) : parts[2];
        }

        public static void Save() => File.WriteAllLines(file, values.Select(v => (v.Value is int ? "i\t" : "s\t") + v.Key + "\t" + v.Value));
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key) => values.TryGetValue(key, out var v) ? v as string ?? "" : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }
}
