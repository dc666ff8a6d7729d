// Stand-in for the Unity engine's UnityEngine.ShadowQuality, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum ShadowQuality
    {
        Disable = 0,
        All = 2
    }
}
