// Stand-in for the Unity engine's UnityEngine.Debug, not the real one: only the members this project calls.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    /// <summary>The engine's log: writes to the console (errors to standard error).</summary>
    public static class Debug
    {
        /// <summary>
        /// Always true here. In Unity it is true only in the editor and in development builds, and
        /// false in a release player.
        /// </summary>
        public static bool isDebugBuild => true;

        internal static void Write(LogType type, object message, Object context)
        {
            string text = message is null ? "Null" : message.ToString();
            if (context != null) text += " [" + context.name + "]";
            if (!Application.s_StackTraceTypes.TryGetValue(type, out StackTraceLogType trace)) trace = StackTraceLogType.None;
            if (trace != StackTraceLogType.None) text += Environment.NewLine + new StackTrace(2, false);
            switch (type)
            {
                case LogType.Log:
                    Console.Out.WriteLine(text);
                    break;
                case LogType.Warning:
                    Console.Out.WriteLine("Warning: " + text);
                    break;
                default:
                    Console.Error.WriteLine(type + ": " + text);
                    break;
            }
        }

        public static void Log(object message) => Write(LogType.Log, message, null);
        public static void Log(object message, Object context) => Write(LogType.Log, message, context);
        public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args), null);
        public static void LogFormat(Object context, string format, params object[] args) => Write(LogType.Log, string.Format(format, args), context);
        public static void LogWarning(object message) => Write(LogType.Warning, message, null);
        public static void LogWarning(object message, Object context) => Write(LogType.Warning, message, context);
        public static void LogError(object message) => Write(LogType.Error, message, null);
        public static void LogError(object message, Object context) => Write(LogType.Error, message, context);
        public static void LogErrorFormat(string format, params object[] args) => Write(LogType.Error, string.Format(format, args), null);
        public static void LogErrorFormat(Object context, string format, params object[] args) => Write(LogType.Error, string.Format(format, args), context);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception, null);
        public static void LogException(Exception exception, Object context) => Write(LogType.Exception, exception, context);
        public static void LogAssertion(object message) => Write(LogType.Assert, message, null);

        /// <summary>
        /// Unity compiles calls to its Assert overloads only when UNITY_ASSERTIONS is defined. Here
        /// the condition is always checked and a failure is always logged.
        /// </summary>
        public static void Assert(bool condition)
        {
            if (!condition) Write(LogType.Assert, "Assertion failed", null);
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition) Write(LogType.Assert, message, null);
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition) Write(LogType.Assert, message, null);
        }

        public static void Assert(bool condition, object message, Object context)
        {
            if (!condition) Write(LogType.Assert, message, context);
        }

        /// <summary>Pauses the editor; the player has none.</summary>
        public static void Break()
        {
        }

        /// <summary>Draws in the editor's scene view; the player has none.</summary>
        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
        {
        }
    }
}
