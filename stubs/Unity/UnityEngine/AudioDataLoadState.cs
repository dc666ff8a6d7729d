// Stand-in for the Unity engine's UnityEngine.AudioDataLoadState, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum AudioDataLoadState
    {
        Unloaded = 0,
        Loading = 1,
        Loaded = 2,
        Failed = 3
    }
}
