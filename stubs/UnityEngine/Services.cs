// Stand-in for Unity's static services (part of the UnityEngine stand-in, see Engine.cs): game time,
// keys, saved settings, scene loading, quitting, the console and the editor's gizmos.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at 1/50 s here; in Unity it is the measured length of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 50;
        public static float fixedDeltaTime => 1f / 50;
    }

    // The keys that host/ holds; a key is down on the first frame that it is held.
    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> before = new HashSet<KeyCode>();

        public static void Hold(IEnumerable<KeyCode> keys)
        {
            held = new HashSet<KeyCode>(keys);
            before.Clear();
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);

        internal static void EndFrame()
        {
            before = new HashSet<KeyCode>(held);
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    // Kept for the whole run, across scene loads; a key never set reads 0.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Application
    {
        public static bool isQuitting;

        public static void Quit()
        {
            isQuitting = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// Never returns maxInclusive, as NextDouble stays below 1; Unity's float Range can.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }

    // No renderer: prints what is drawn and its colour.
    public static class Gizmos
    {
        public static Color color;

        public static void DrawSphere(Vector3 center, float radius)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sphere {0} {1} {2}", center, radius, color));
        }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
            Console.WriteLine($"line {from} {to} {color}");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // The scene asked for is built at the end of the frame by host/'s builder for that index.
    public static class SceneManager
    {
        public static Action<int> build;
        internal static int? pending;

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }
    }
}
