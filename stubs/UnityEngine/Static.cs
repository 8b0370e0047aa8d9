/*
 * Plain stand-in for the Unity engine: time, input, random numbers, logging, saved entries and the
 * waits that coroutines yield. Input comes from what Host feeds in; PlayerPrefs live in memory.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
    }

    public enum KeyCode
    {
        Space,
        Escape,
        E,
        LeftShift,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>True only in the frame in which the key went down.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>
        /// An axis that was never set gives 0 here; Unity throws an ArgumentException for an axis
        /// that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Host.Quit = true;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => entries[key] = value;

        public static int GetInt(string key) => entries.TryGetValue(key, out object value) && value is int number ? number : 0;

        public static void SetString(string key, string value) => entries[key] = value;

        public static bool HasKey(string key) => entries.ContainsKey(key);

        public static void DeleteKey(string key) => entries.Remove(key);

        public static void DeleteAll() => entries.Clear();
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>A scene load whose progress rises by 0.15 a frame to 0.9; on the next frame it is done.</summary>
    public class AsyncOperation
    {
        internal int sceneBuildIndex;

        public float progress { get; private set; }
        public bool isDone { get; private set; }

        internal void Step()
        {
            if (progress < 0.9f)
            {
                progress = Math.Min(0.9f, progress + 0.15f);
                return;
            }
            progress = 1;
            isDone = true;
            Host.loading.Remove(this);
            Host.LoadedScenes.Add(sceneBuildIndex);
        }
    }
}
