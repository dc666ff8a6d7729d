// Stand-in for the Unity engine's UnityEngine.TextureFormat, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32 = 4,
        ARGB32 = 5,
        BGRA32 = 14
    }
}
