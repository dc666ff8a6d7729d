// Stand-in for the Unity engine's UnityEngine.SkinQuality, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum SkinQuality
    {
        Auto = 0
    }
}
