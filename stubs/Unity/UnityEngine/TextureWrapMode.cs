// Stand-in for the Unity engine's UnityEngine.TextureWrapMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1
    }
}
