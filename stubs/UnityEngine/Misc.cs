// Stand-in for UnityEngine (not Unity's code): Time, Mathf, Random, Debug, Screen, Input, Application and small helpers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float time { get { return (float)Engine.time; } }
        /// <summary>
        /// Each frame counts as the fixed host step scaled by timeScale, whereas Unity measures how
        /// long the last frame really took.
        /// </summary>
        public static float deltaTime { get { return EngineHost.FrameStep * timeScale; } }
        /// <summary>
        /// No smoothing is done here, unlike Unity, which averages recent frame times.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float unscaledTime { get { return (float)Engine.unscaledTime; } }
        public static float realtimeSinceStartup { get { return (float)Engine.unscaledTime; } }
    }

    public static class Mathf
    {
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Ceil(float f) { return (float)Math.Ceiling(f); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0f, 1f); }
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int value) { return Math.Abs(value); }
        public static float Min(float a, float b) { return a < b ? a : b; }
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Max(float a, float b) { return a > b ? a : b; }
        public static int Max(int a, int b) { return a > b ? a : b; }
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
        public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
        public static bool Approximately(float a, float b)
        {
            return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8f);
        }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();

        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static float value { get { return (float)(rng.Next(0, 0x1000001) / (double)0x1000000); } }
        public static float Range(float min, float max) { return min + (max - min) * value; }
        public static int Range(int min, int max) { return max > min ? rng.Next(min, max) : min; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
        /// <summary>
        /// Warnings and errors go to the console like plain logs, without the log type Unity
        /// attaches.
        /// </summary>
        public static void LogWarning(object message) { Console.WriteLine(message ?? "Null"); }
        public static void LogError(object message) { Console.WriteLine(message ?? "Null"); }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 600;
        public static int height { get; private set; } = 1024;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        /// <summary>
        /// The new size applies at once here, while Unity switches resolution after the current
        /// frame.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Menu = 319 }

    public static class Input
    {
        /// <summary>
        /// Only Escape is reported, through the host's back-key flag, and every other key reads as
        /// not pressed, unlike Unity's real input state.
        /// </summary>
        public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && EngineHost.BackKey; }
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && EngineHost.BackKey; }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor, WebGLPlayer }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        /// <summary>
        /// Fixed to Android and to playing whatever the host runs on, unlike Unity, which reports
        /// the actual platform and play state.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isPlaying { get { return true; } }
        public static void LoadLevel(string name) { Engine.pendingLoad = name; }
        public static void Quit() { EngineHost.Quit(); }
        public static void OpenURL(string url)
        {
            // The URL is printed and recorded rather than opened as Unity does.
            Console.WriteLine("OpenURL: " + url);
            EngineHost.OpenedURLs.Add(url);
        }
    }

    public static class SystemInfo
    {
        public static string operatingSystem { get { return "Android OS (stand-in)"; } }
    }

    public class WWW
    {
        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
    }
}
