// Stand-in for the Unity engine's UnityEngine.AudioClip, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A sound's length and format; holds no samples.</summary>
    public sealed class AudioClip : Object
    {
        public float length => frequency > 0 ? (float)samples / frequency : 0f;
        public int samples { get; private set; }
        public int channels { get; private set; } = 2;
        public int frequency { get; private set; } = 44100;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        }
    }
}
