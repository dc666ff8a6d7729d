using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// Log lines marked with a tag.
    /// </summary>
    public static class TaggedLogger
    {
        /// <summary>
        /// Logs for developers only: nothing in a release build.
        /// </summary>
        public static void LogDev(string message, string tag)
        {
            if (Debug.isDebugBuild)
                Debug.Log($"[{tag}] {message}");
        }
    }
}
