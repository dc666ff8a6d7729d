// Stand-in for the Unity engine's UnityEngine.AudioListener, not the real one: only the members this project calls.
namespace UnityEngine
{
    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
