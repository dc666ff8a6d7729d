// Stand-in for the Unity engine's UnityEngine.Audio.AudioMixerUpdateMode, not the real one: only the members this project calls.
namespace UnityEngine.Audio
{
    public enum AudioMixerUpdateMode
    {
        Normal = 0,
        UnscaledTime = 1
    }
}
