// Stand-in for Unity's platform services: PlayerPrefs (kept in a file, its path a setting),
// Debug, Screen, Application, Cursor, the legacy Input and SceneManager. The host (the example and
// the tests) sets what a device would: screen size, system language, platform and key presses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum SystemLanguage { Chinese, Danish, Dutch, English, French, German, Italian, Japanese, Portuguese, Spanish, Swedish, Unknown }

    public enum RuntimePlatform { WindowsEditor, WindowsPlayer, OSXEditor, OSXPlayer, LinuxPlayer, Android, IPhonePlayer }

    public enum CursorLockMode { None, Locked, Confined }

    public static class PlayerPrefs
    {
        /// <summary>The file the preferences are kept in between runs; PLAYERPREFS in the environment sets it.</summary>
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

        static Dictionary<string, string> values;
        static string loadedFrom;

        static Dictionary<string, string> Values
        {
            get
            {
                if (loadedFrom != path)
                {
                    loadedFrom = path;
                    values = File.Exists(path)
                        ? File.ReadAllLines(path).Select(l => l.Split('\t', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;

        public static string GetString(string key, string defaultValue = "") =>
            Values.TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value) => SetString(key, value.ToString());

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Player.Print("[log] " + message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static readonly List<string> openedURLs = new List<string>();

        /// <summary>Records and prints the address; nothing is fetched.</summary>
        public static void OpenURL(string url)
        {
            openedURLs.Add(url);
            Player.Print("[open] " + url);
        }
    }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<string> keysDown = new HashSet<string>();

        /// <summary>The host presses a key; GetKeyDown reports it for the next frame.</summary>
        public static void PressKey(string key) => keysDown.Add(key);

        public static bool GetKeyDown(string name) => keysDown.Contains(name);

        internal static void EndFrame() => keysDown.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string pending;

        /// <summary>The host registers the code that builds a scene under its name.</summary>
        public static void Register(string name, Action build) => builders[name] = build;

        /// <summary>Unloads everything and builds the named scene; called during a frame, at its end.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!builders.ContainsKey(sceneName)) throw new ArgumentException("Scene '" + sceneName + "' is not in the build");
            pending = sceneName;
            if (!Player.inFrame) LoadPending();
        }

        internal static void LoadPending()
        {
            if (pending == null) return;
            string name = pending;
            pending = null;
            Player.Unload();
            Player.Print("[scene] " + name);
            builders[name]();
        }
    }
}
