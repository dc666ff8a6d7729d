// Stand-in for a Unity-side log entry point (Unity.Debug) that the project's Log class calls, not the real one: only the members this project calls.
using System;

namespace Unity
{
    /// <summary>Writes log lines to the console, prefixed with the channel when one is given.</summary>
    public static class Debug
    {
        static string Format(string message, object channel) => channel == null ? message : $"[{channel}] {message}";

        public static void Log(string message) => Console.WriteLine(message);

        public static void Log(string message, object channel) => Console.WriteLine(Format(message, channel));

        public static void Log(string message, UnityEngine.Object context, object channel) => Console.WriteLine(Format(message, channel));

        public static void LogWarning(string message) => Console.WriteLine(message);

        public static void LogWarning(string message, object channel) => Console.WriteLine(Format(message, channel));

        public static void LogWarning(string message, UnityEngine.Object context, object channel) => Console.WriteLine(Format(message, channel));

        public static void LogError(string message) => Console.Error.WriteLine(message);

        public static void LogError(string message, UnityEngine.Object context) => Console.Error.WriteLine(message);

        public static void LogError(string message, object channel) => Console.Error.WriteLine(Format(message, channel));

        public static void LogError(string message, UnityEngine.Object context, object channel) => Console.Error.WriteLine(Format(message, channel));
    }
}
