// Stand-in for the Unity engine's UnityEngine.GUI, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The immediate-mode GUI. Nothing is drawn.</summary>
    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style)
        {
        }
    }
}
