using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static class DebugUtils
    {
        /// <summary>
        /// Logs the line whatever the log level.
        /// </summary>
        public static void LogAlways(string message)
        {
            Debug.Log(message);
        }

        public static void Assert(bool condition)
        {
            Debug.Assert(condition);
        }

        /// <summary>
        /// A failed check that the program survives: logged as a warning under the tag.
        /// </summary>
        public static void AssertWarning(string tag, string message)
        {
            Debug.LogWarning($"[{tag}] {message}");
        }
    }
}
