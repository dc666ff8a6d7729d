// Stand-in for the Unity engine's UnityEngine.Video.VideoRenderMode, not the real one: only the members this project calls.
namespace UnityEngine.Video
{
    public enum VideoRenderMode
    {
        CameraFarPlane = 0,
        CameraNearPlane = 1,
        RenderTexture = 2,
        MaterialOverride = 3,
        APIOnly = 4
    }
}
