// Stand-in for Unity's player services: Time (the game clock), PlayerPrefs (a file in the data folder),
// Application, SystemInfo, Screen, Input, Debug (the console), and the enums and attributes the scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine {
    public static class Time {
        public static float time => (float)Headless.clock;
        public static float deltaTime => Headless.FrameSeconds;
    }

    public static class PlayerPrefs {
        static Dictionary<string, object> values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, object> Values() {
            if (values != null) return values;
            values = new Dictionary<string, object>();
            if (File.Exists(FilePath))
                foreach (JProperty p in JObject.Parse(File.ReadAllText(FilePath)).Properties())
                    values[p.Name] = p.Value.Type == JTokenType.Integer ? (int)p.Value
                        : p.Value.Type == JTokenType.Float ? (float)p.Value : (object)(string)p.Value;
            return values;
        }

        public static bool HasKey(string key) => Values().ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) => Values().TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values().TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values().TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) { Values()[key] = value; }
        public static void SetFloat(string key, float value) { Values()[key] = value; }
        public static void SetString(string key, string value) { Values()[key] = value ?? ""; }

        public static void Save() {
            if (values != null) File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
        }

        internal static void Drop() { Save(); values = null; }
    }

    public static class Application {
        static string dataDir;

        public static string persistentDataPath {
            get {
                if (dataDir == null) {
                    string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    dataDir = Path.GetFullPath(string.IsNullOrEmpty(dir) ? Path.Combine(AppContext.BaseDirectory, "GameData") : dir);
                }
                Directory.CreateDirectory(dataDir);
                return dataDir;
            }
        }

        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
        /// <summary>
        /// Always true here; Unity gives false outside play mode in the editor.
        /// </summary>
        public static bool isPlaying => true;
        /// <summary>
        /// Only logs the address through Debug.Log; Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
        public static void Quit() { Headless.Quit(); }

        internal static void Drop() { dataDir = null; }
    }

    public static class SystemInfo {
        public static string deviceUniqueIdentifier {
            get {
                string file = Path.Combine(Application.persistentDataPath, "DeviceId.txt");
                if (!File.Exists(file)) File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                return File.ReadAllText(file).Trim();
            }
        }
        /// <summary>
        /// A fixed name here, where Unity reports the device's model.
        /// </summary>
        public static string deviceModel => "Headless";
        public static string operatingSystem => RuntimeInformation.OSDescription;
    }

    public static class Screen {
        /// <summary>
        /// A fixed portrait size, unlike Unity, which gives the current screen or window size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class Input {
        /// <summary>
        /// Reports no key as held, whatever the key; Unity reads the keyboard.
        /// </summary>
        public static bool GetKey(KeyCode key) => false;
    }

    public static class Debug {
        public static void Log(object message) { Console.Out.WriteLine(message); }
        public static void LogWarning(object message) { Console.Out.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Out.WriteLine("Error: " + message); }
    }

    public enum HideFlags { None = 0, HideAndDontSave = 61 }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum KeyCode { Escape = 27 }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public abstract class PropertyAttribute : Attribute { }

    public class HeaderAttribute : PropertyAttribute {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    public class SpaceAttribute : PropertyAttribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
