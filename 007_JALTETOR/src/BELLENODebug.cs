using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Debug logging by channel: a channel's messages are written only while it is active, errors
    /// always. GameError is active from the start.
    /// </summary>
    public static class BELLENODebug
    {
        public enum LogType
        {
            GameError,
            Landscape
        }

        private static readonly HashSet<LogType> _activeTypes = new HashSet<LogType> { LogType.GameError };

        public static bool IsActive(LogType type)
        {
            return _activeTypes.Contains(type);
        }

        public static void Log(string message)
        {
            Debug.Log(message);
        }

        /// <summary>
        /// Writes the message when its channel is active; isError writes it as an error whatever
        /// the channel.
        /// </summary>
        public static void Log(LogType type, string message, string context = "", bool isError = false)
        {
            if (!isError && !IsActive(type))
                return;
            string formattedMessage = string.IsNullOrEmpty(context) ? $"[{type}] {message}" : $"[{type}] {message} ({context})";
            if (isError)
                Debug.LogError(formattedMessage);
            else
                Debug.Log(formattedMessage);
        }

        public static void LogWarning(string message)
        {
            Debug.LogWarning(message);
        }

        /// <summary>
        /// Writes an error; the last argument is accepted for the callers' form and not used here.
        /// </summary>
        public static void Error(string message, Object context, bool pause)
        {
            Debug.LogError(message, context);
        }
    }
}
