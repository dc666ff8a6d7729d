using UnityEngine;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Logs to the Unity console, with the asset the message is about as its context.
    /// </summary>
    public static class QDebug
    {
        public static void LogInfo(string message, Object context = null) => Debug.Log(message, context);

        public static void LogWarning(string message, Object context = null) => Debug.LogWarning(message, context);

        public static void LogError(string message, Object context = null) => Debug.LogError(message, context);
    }
}
