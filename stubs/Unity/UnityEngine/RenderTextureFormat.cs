// Stand-in for the Unity engine's UnityEngine.RenderTextureFormat, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Default = 7,
        BGRA32 = 20
    }
}
