// Stand-in for the Unity engine's UnityEngine.Audio.AudioMixerGroup, not the real one: only the members this project calls.
namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer { get; internal set; }
    }
}
