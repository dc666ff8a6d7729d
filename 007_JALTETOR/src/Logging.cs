using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game's console logging: the console set-up and the serialiser's AOT registration messages.
    /// </summary>
    public static class Logging
    {
        /// <summary>
        /// Keeps stack traces only on errors and exceptions, so that the debug console stays readable.
        /// </summary>
        public static void OptimiseConsoleForDebug()
        {
            Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.None);
            Application.SetStackTraceLogType(LogType.Warning, StackTraceLogType.None);
        }

        public static void AotLogError(string message)
        {
            Debug.LogError(message);
        }

        public static void AotLogWarning(string message)
        {
            Debug.LogWarning(message);
        }
    }
}
