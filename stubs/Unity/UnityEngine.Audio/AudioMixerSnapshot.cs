// Stand-in for the Unity engine's UnityEngine.Audio.AudioMixerSnapshot, not the real one: only the members this project calls.
namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot : Object
    {
        public AudioMixer audioMixer { get; internal set; }

        /// <summary>Makes this the mixer's current snapshot.</summary>
        public void TransitionTo(float timeToReach)
        {
            if (audioMixer != null) audioMixer.CurrentSnapshot = this;
        }
    }
}
