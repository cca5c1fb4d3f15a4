// Stand-in for the Unity engine: time, levels, settings, screen, input and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Engine.Step times timeScale.</summary>
        public static float deltaTime { get; internal set; }

        /// <summary>The sum of the deltas.</summary>
        public static float time { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    public enum RuntimePlatform
    {
        LinuxPlayer = 13,
        Android = 11
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;

        /// <summary>The load completes at the end of the frame; code after the call still runs.</summary>
        public static void LoadLevel(int index) => Engine.RequestLoad(index, null);

        public static void LoadLevel(string name) => Engine.RequestLoad(-1, name);

        /// <summary>The progress grows over a few frames, then the load completes.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            Engine.pendingAsync = new AsyncOperation { level = index };
            return Engine.pendingAsync;
        }

        /// <summary>
        /// The URL is only recorded and printed; Unity opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            Engine.Urls.Add(url);
            Console.WriteLine("OpenURL " + url);
        }

        /// <summary>
        /// Only a flag is set for the host; Unity ends the player.
        /// </summary>
        public static void Quit() => Engine.Quitted = true;
    }

    public class AsyncOperation
    {
        internal int level;

        public float progress { get; internal set; }

        public bool isDone { get; internal set; }
    }

    /// <summary>Kept in memory; written to the host's file, if it names one, by Save.</summary>
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store = new Store();
        static string file;

        internal static void Open(string path)
        {
            file = path;
            store = path != null && File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
        }

        internal static void Clear() => store = new Store();

        public static int GetInt(string key) => store.ints.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value) => store.ints[key] = value;

        public static string GetString(string key) => store.strings.TryGetValue(key, out string v) ? v : "";

        public static void SetString(string key, string value) => store.strings[key] = value;

        /// <summary>
        /// Nothing is written when the host named no file, and nothing is saved on quit, where
        /// Unity writes prefs to disk on its own when the application quits.
        /// </summary>
        public static void Save()
        {
            if (file != null)
            {
                File.WriteAllText(file, JsonSerializer.Serialize(store));
            }
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;

        public static int height { get; internal set; } = 720;
    }

    public enum KeyCode
    {
        Escape = 27,
        Q = 113
    }

    public enum TouchPhase
    {
        Began,
        Ended
    }

    public struct Touch
    {
        /// <summary>Screen pixels, origin bottom left.</summary>
        public Vector2 position { get; set; }

        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);

        public static bool GetKeyUp(KeyCode key) => Engine.up.Contains(key);

        public static bool anyKey => Engine.held.Count > 0 || Engine.down.Count > 0 || Engine.touches.Length > 0;

        public static int touchCount => Engine.touches.Length;

        public static Touch[] touches => (Touch[])Engine.touches.Clone();

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= Engine.touches.Length)
            {
                throw new ArgumentException("Index out of bounds.");
            }
            return Engine.touches[index];
        }

        /// <summary>
        /// An unknown axis gives 0 here, where Unity throws an ArgumentException for an axis that
        /// is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => Engine.axes.TryGetValue(axisName, out float v) ? v : 0;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Logs.Add(message?.ToString());
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
    }
}
