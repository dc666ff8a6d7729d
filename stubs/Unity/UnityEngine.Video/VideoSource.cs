// Stand-in for the Unity engine's UnityEngine.Video.VideoSource, not the real one: only the members this project calls.
namespace UnityEngine.Video
{
    public enum VideoSource
    {
        VideoClip = 0,
        Url = 1
    }
}
