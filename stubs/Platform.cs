// Stand-in for Unity's platform services (UnityEngine): PlayerPrefs kept in memory, Application,
// Input fed by the host or the tests for one frame, and a fixed Screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        /// <summary>
        /// Save does nothing here because the values live only in memory, while Unity writes
        /// PlayerPrefs to disk.
        /// </summary>
        public static void Save() { }
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static string identifier = "com.example.game";
        public static string productName = "Game";
        public static string version = "1.0";
        public static string lastURL;

        /// <summary>
        /// Unity opens the link in the device's browser; this stub only records it in lastURL and
        /// prints it.
        /// </summary>
        public static void OpenURL(string url)
        {
            lastURL = url;
            Console.WriteLine("OpenURL: " + url);
        }

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void Quit() => Engine.quitting = true;
    }

    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static KeyCode? key;
        internal static readonly List<Touch> touches = new List<Touch>();
        public static bool GetKeyDown(KeyCode code) => key == code;
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
    }
}
