// Stand-in for the Unity engine's UnityEngine.Video.VideoAudioOutputMode, not the real one: only the members this project calls.
namespace UnityEngine.Video
{
    public enum VideoAudioOutputMode
    {
        None = 0,
        AudioSource = 1,
        Direct = 2,
        APIOnly = 3
    }
}
