// Stand-in for the Unity engine's UnityEngine.GUILayout, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>
    /// The automatic-layout immediate-mode GUI. Nothing is drawn and there is no pointer: a button
    /// is never clicked and a toggle keeps its value.
    /// </summary>
    public static class GUILayout
    {
        public static void Label(string text, GUIStyle style)
        {
        }

        public static bool Toggle(bool value, string text, GUIStyle style) => value;

        public static bool Button(string text) => false;

        public static bool Button(string text, GUIStyle style) => false;
    }
}
