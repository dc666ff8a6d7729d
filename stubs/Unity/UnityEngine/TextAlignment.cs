// Stand-in for the Unity engine's UnityEngine.TextAlignment, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum TextAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
