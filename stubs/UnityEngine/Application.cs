// Stand-in for Unity's engine (UnityEngine.Application, RuntimePlatform, Debug): there is no browser,
// OS shell or console window here, so OpenURL and Quit are recorded and printed, and logs go to stdout.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        IPhonePlayer = 8,
        LinuxPlayer = 13,
    }

    public static class Application
    {
        // Host API: what the game asked for, readable by tests.
        public static readonly List<string> OpenedURLs = new List<string>();
        public static bool QuitCalled;

        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") is string p && p != ""
                ? p
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PririNo");

        // A desktop player.
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        public static void OpenURL(string url)
        {
            OpenedURLs.Add(url);
            Console.WriteLine("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            QuitCalled = true;
            Console.WriteLine("Application.Quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message ?? "Null");
        public static void LogError(object message) => Console.WriteLine("Error: " + (message ?? "Null"));
        internal static void LogException(Exception exception) => Console.WriteLine(exception.GetType().Name + ": " + exception.Message);
    }
}
