// Stand-in for the Unity engine's UnityEngine.Video.VideoClip, not the real one: only the members this project calls.
namespace UnityEngine.Video
{
    /// <summary>A video's length and size; holds no frames.</summary>
    public sealed class VideoClip : Object
    {
        public ulong frameCount { get; set; }
        public double frameRate { get; set; } = 30.0;
        public double length => frameRate > 0.0 ? frameCount / frameRate : 0.0;
        public uint width { get; set; }
        public uint height { get; set; }
        public ushort audioTrackCount { get; set; }
    }
}
