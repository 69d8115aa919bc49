// Stand-in of the Unity engine: Debug, Time, Application, Screen and the serialization attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        // Error and exception messages are kept here too, so the host and tests can see them.
        public static readonly List<string> Errors = new List<string>();
        public static bool Quiet = Environment.GetEnvironmentVariable("UNITY_LOG") == "0";
        /// <summary>
        /// Fixed at false, while in Unity it is true in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => false;

        public static void Log(object message) { if (!Quiet) Console.Error.WriteLine(message); }
        public static void LogWarning(object message) => Log("Warning: " + message);
        public static void LogError(object message) { Errors.Add("" + message); Log("Error: " + message); }
        public static void LogException(Exception exception) { Errors.Add(exception.ToString()); Console.Error.WriteLine(exception); }
    }

    public static class Time
    {
        // Every frame advances game time by the same step, so runs repeat exactly.
        public const float Step = 1f / 30f;
        public static float deltaTime => Step;
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) dir = System.IO.Path.Combine(Environment.CurrentDirectory, "run", "data");
                System.IO.Directory.CreateDirectory(dir);
                return dir;
            }
        }
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static string version => "1.0.0";
        public static string streamingAssetsPath => System.IO.Path.Combine(dataPath, "StreamingAssets");
        public static bool isQuitting { get; private set; }
        /// <summary>
        /// Only sets isQuitting for callers to read, while Unity's Quit ends the player.
        /// </summary>
        public static void Quit() => isQuitting = true;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static Rect safeArea => new Rect(0, 0, width, height);
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
}
