// Stand-in for the Unity engine's UnityEngine.RenderMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2
    }
}
