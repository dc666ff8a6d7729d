// Stand-in for the Unity engine's UnityEngine.AudioRolloffMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum AudioRolloffMode
    {
        Linear = 1,
        Custom = 2
    }
}
