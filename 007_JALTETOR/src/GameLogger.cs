using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game's log: lines tagged with the area of the game they come from, written through
    /// Unity's log.
    /// </summary>
    public static class GameLogger
    {
        public static void Log(ELogType logType, string format, params object[] args)
        {
            Debug.Log(Tag(logType, args == null || args.Length == 0 ? format : string.Format(format, args)));
        }

        public static void Warning(string message)
        {
            Debug.LogWarning(message);
        }

        public static void Warning(string message, Object context)
        {
            Debug.LogWarning(message, context);
        }

        public static void Error(string message)
        {
            Debug.LogError(message);
        }

        public static void Error(ELogType logType, string message)
        {
            Debug.LogError(Tag(logType, message));
        }

        private static string Tag(ELogType logType, string message) => "[" + logType + "] " + message;
    }
}
