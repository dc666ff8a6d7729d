using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level editor's log lines, written through Unity's log with a level editor tag.
    /// </summary>
    public static class LevelEditorDebug
    {
        private const string cTag = "[LevelEditor] ";

        public static void LogInfo(string message)
        {
            Debug.Log(cTag + message);
        }

        public static void LogInfo(string message, object context)
        {
            // The context is written into the text through its ToString, not passed to Unity as a
            // context object. A null context prints as " ()".
            Debug.Log(cTag + message + " (" + context + ")");
        }

        public static void LogWarning(string message)
        {
            Debug.LogWarning(cTag + message);
        }

        public static void LogError(string message)
        {
            Debug.LogError(cTag + message);
        }

        public static void LogError(string message, object context)
        {
            // Same format as LogInfo with a context, sent as an error.
            Debug.LogError(cTag + message + " (" + context + ")");
        }
    }
}
