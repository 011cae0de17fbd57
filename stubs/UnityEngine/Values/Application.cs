// Stand-in for UnityEngine's Application (no Unity here): paths, platform and switches come from
// environment variables read on every access (UNITY_PERSISTENT_DATA_PATH, UNITY_STREAMING_ASSETS_PATH,
// UNITY_DATA_PATH, UNITY_TEMPORARY_CACHE_PATH, UNITY_PLATFORM, UNITY_IS_EDITOR); Quit asks the
// frame loop (Engine) to stop.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17,
        WSAPlayerX86 = 18,
        WSAPlayerX64 = 19,
        WSAPlayerARM = 20,
        PS4 = 25,
        XboxOne = 27,
        tvOS = 31,
        Switch = 32,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        // No memory pressure is signalled here, so it is never raised.
        public static event LowMemoryCallback lowMemory;

        static string Setting(string name, string kind)
        {
            string path = Environment.GetEnvironmentVariable(name);
            if (string.IsNullOrEmpty(path)) path = Path.Combine(Path.GetTempPath(), "unity-standin", kind);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string persistentDataPath { get { return Setting("UNITY_PERSISTENT_DATA_PATH", "persistent"); } }
        public static string streamingAssetsPath { get { return Setting("UNITY_STREAMING_ASSETS_PATH", "streaming"); } }
        public static string dataPath { get { return Setting("UNITY_DATA_PATH", "data"); } }
        public static string temporaryCachePath { get { return Setting("UNITY_TEMPORARY_CACHE_PATH", "cache"); } }
        // The page URL of a WebGL build; empty on every other platform.
        public static string absoluteURL { get { return ""; } }

        public static RuntimePlatform platform
        {
            get
            {
                RuntimePlatform p;
                string s = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
                return !string.IsNullOrEmpty(s) && Enum.TryParse(s, true, out p) ? p : RuntimePlatform.WindowsPlayer;
            }
        }

        public static bool isEditor
        {
            get
            {
                string s = Environment.GetEnvironmentVariable("UNITY_IS_EDITOR");
                return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
            }
        }

        public static bool isPlaying { get { return true; } }

        public static bool isMobilePlatform
        {
            get { RuntimePlatform p = platform; return p == RuntimePlatform.IPhonePlayer || p == RuntimePlatform.Android; }
        }

        public static bool isConsolePlatform
        {
            get { RuntimePlatform p = platform; return p == RuntimePlatform.PS4 || p == RuntimePlatform.XboxOne || p == RuntimePlatform.Switch; }
        }

        public static string version = "1.0";
        public static int targetFrameRate = -1;
        public static StackTraceLogType stackTraceLogType = StackTraceLogType.ScriptOnly;
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        // The frame loop sends OnApplicationQuit and the player stops on Engine.quitRequested.
        public static void Quit() { Engine.quitRequested = true; }

        // The old scene calls; SceneManager (Assets/SceneManager.cs) does the load.
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name, SceneManagement.LoadSceneMode.Single); }
        public static void LoadLevelAdditive(string name) { SceneManagement.SceneManager.LoadScene(name, SceneManagement.LoadSceneMode.Additive); }

        // No browser here: the request is logged.
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        // Both events are raised on the logging thread: the stand-in has no fixed main thread (tests drive
        // frames from whichever thread runs them).
        internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
        {
            Invoke(logMessageReceivedThreaded, condition, stackTrace, type);
            Invoke(logMessageReceived, condition, stackTrace, type);
        }

        // A handler that throws must not log through Debug again (that would recurse).
        static void Invoke(LogCallback callback, string condition, string stackTrace, LogType type)
        {
            if (callback == null) return;
            foreach (LogCallback handler in callback.GetInvocationList())
            {
                try { handler(condition, stackTrace, type); }
                catch (Exception e) { Console.Out.WriteLine("[Exception] in a log callback: " + e); }
            }
        }
    }
}
