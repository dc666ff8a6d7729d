// Stand-in for the Unity engine's UnityEngine.FogMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum FogMode
    {
        Linear = 1
    }
}
