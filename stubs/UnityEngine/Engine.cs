// A stand-in for the Unity engine: application, saved values, input, time and sound settings.
// The host sets the touches and keys of the current frame. A value set again to what it holds
// prints nothing, here and in the other files.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsPlayer, Android }
    public enum TouchPhase { Began, Ended }
    public enum KeyCode { Escape }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static KeyCode[] keysDown = new KeyCode[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return Array.IndexOf(keysDown, key) >= 0; }
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
        public static string loadedLevelName;
        public static string openedURL;

        public static void LoadLevel(string name) { loadedLevelName = name; Console.WriteLine("level loaded: " + name); }
        public static void OpenURL(string url) { openedURL = url; Console.WriteLine("URL opened: " + url); }
        public static void Quit() { Console.WriteLine("quit"); }
    }

    // Kept in memory only.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }

        public static void SetInt(string key, int value)
        {
            if (!HasKey(key) || values[key] != value) Console.WriteLine("PlayerPrefs " + key + " = " + value);
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("log: " + message); }
    }

    public static class Time
    {
        static float scale = 1;
        public static float timeScale { get { return scale; } set { if (scale != value) Console.WriteLine("time scale " + value); scale = value; } }
    }

    public static class AudioListener
    {
        static float level = 1;
        public static float volume { get { return level; } set { if (level != value) Console.WriteLine("volume " + value); level = value; } }
    }

    public static class Resources
    {
        // No asset files exist here: a loaded prefab is a blank GameObject named after its path.
        public static Object Load(string path, Type type) { return new GameObject(path); }
    }
}
