using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static class DebugUtils
    {
        /// <summary>
        /// Set while debugging one AI action alone: that action's desire is not weighed but fixed high.
        /// </summary>
        public static bool IsAISingleActionModeEnabled;

        /// <summary>
        /// Logs the line whatever the log level.
        /// </summary>
        public static void LogAlways(string message)
        {
            Debug.Log(message);
        }

        /// <summary>
        /// Draws a button for the text in the window; pressing it logs the text under the
        /// window class it links to.
        /// </summary>
        public static void DebugLogLink(DebugWindowManager.DebugWindow window, string prefix, string text, string suffix, string windowClass)
        {
            if (window.Button($"{prefix}{text}{suffix}"))
                Debug.Log($"[{windowClass}] {text}");
        }

        /// <summary>
        /// The type's name in constant form: "ActivityInstance" gives "ACTIVITY_INSTANCE".
        /// </summary>
        public static string ConstantName(this System.Type type)
        {
            var builder = new System.Text.StringBuilder();
            string name = type.Name;
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1]))
                    builder.Append('_');
                builder.Append(char.ToUpperInvariant(name[i]));
            }
            return builder.ToString();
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
