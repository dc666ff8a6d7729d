// Stand-in for the Unity engine's UnityEngine.FontStyle, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum FontStyle
    {
        Normal = 0
    }
}
