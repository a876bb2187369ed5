// Stand-in for the Unity engine (not Unity's code): PlayerPrefs kept in a file, input set by the
// host, resources from a Resources folder, scene loading, the log and the device calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;
        static bool dirty;

        /// <summary>The file that the values persist to; setting it loads what it holds.</summary>
        public static string FilePath
        {
            get { return file; }
            set
            {
                file = value;
                values = new Dictionary<string, object>();
                if (file == null || !File.Exists(file)) return;
                var saved = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file));
                foreach (var kv in saved)
                {
                    values[kv.Key] = kv.Value[0] == "int" ? int.Parse(kv.Value[1])
                        : kv.Value[0] == "float" ? float.Parse(kv.Value[1], System.Globalization.CultureInfo.InvariantCulture)
                        : (object)kv.Value[1];
                }
            }
        }

        /// <summary>Every key with its value, for the host's listing.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All { get { return values.OrderBy(kv => kv.Key, StringComparer.Ordinal); } }

        static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            dirty = true;
        }

        public static void SetInt(string key, int value) { Set(key, value); }

        public static int GetInt(string key) { return Get(key, 0); }

        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }

        public static void SetString(string key, string value) { Set(key, value); }

        public static string GetString(string key) { return Get(key, ""); }

        public static void SetFloat(string key, float value) { Set(key, value); }

        public static float GetFloat(string key) { return Get(key, 0f); }

        public static void DeleteAll()
        {
            values.Clear();
            dirty = true;
        }

        internal static void Flush()
        {
            if (!dirty || file == null) return;
            dirty = false;
            var saved = values.ToDictionary(kv => kv.Key, kv => kv.Value is int i ? new[] { "int", i.ToString() }
                : kv.Value is float f ? new[] { "float", f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) }
                : new[] { "string", (string)kv.Value });
            File.WriteAllText(file, JsonSerializer.Serialize(saved));
        }
    }

    public enum KeyCode
    {
        RightArrow,
        LeftArrow,
    }

    public static class Input
    {
        static bool mouseNext, mouseNow;
        static readonly HashSet<string> downNext = new HashSet<string>(), upNext = new HashSet<string>();
        static readonly HashSet<string> down = new HashSet<string>(), up = new HashSet<string>(), held = new HashSet<string>();

        /// <summary>The host: the left button is pressed in the next frame.</summary>
        public static void Click() { mouseNext = true; }

        /// <summary>The host: the key goes down in the next frame and stays held.</summary>
        public static void Press(string key) { downNext.Add(key); }

        /// <summary>The host: the key is let go in the next frame.</summary>
        public static void Release(string key) { upNext.Add(key); }

        internal static void BeginFrame()
        {
            mouseNow = mouseNext;
            mouseNext = false;
            down.Clear();
            up.Clear();
            down.UnionWith(downNext);
            held.UnionWith(downNext);
            up.UnionWith(upNext);
            held.ExceptWith(upNext);
            downNext.Clear();
            upNext.Clear();
        }

        internal static void EndFrame() { mouseNow = false; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseNow; }

        public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }

        public static bool GetKeyUp(KeyCode key) { return up.Contains(key.ToString()); }

        public static bool GetKeyDown(string name) { return down.Contains(name); }
    }

    public class Sprite : Object { }

    public static class Resources
    {
        static string Dir(string path)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", path.Trim('/'));
        }

        public static Object Load(string path)
        {
            string dir = Path.GetDirectoryName(Dir(path));
            if (!Directory.Exists(dir)) return null;
            string leaf = Path.GetFileName(path);
            // A prefab: an empty template, outside the scene, named after its file.
            return Directory.GetFiles(dir).Any(f => Path.GetFileNameWithoutExtension(f) == leaf) ? new GameObject(leaf, false) : null;
        }

        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            string dir = Dir(path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Output(message?.ToString() ?? "Null"); }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class Application
    {
        /// <summary>The last URL that the game asked to open.</summary>
        public static string LastURL { get; private set; }

        public static void OpenURL(string url)
        {
            LastURL = url;
            Engine.Output("OpenURL: " + url);
        }
    }

    public class WWW
    {
        public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
    }
}

// The image-picker plug-in that ShopItem names in a using line only: an empty namespace, which
// needs one type to exist in the assembly.
namespace Kakera
{
    internal static class Unused { }
}
