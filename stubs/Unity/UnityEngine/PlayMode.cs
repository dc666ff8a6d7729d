// Stand-in for the Unity engine's UnityEngine.PlayMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }
}
