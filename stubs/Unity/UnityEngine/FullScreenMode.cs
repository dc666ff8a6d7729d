// Stand-in for the Unity engine's UnityEngine.FullScreenMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum FullScreenMode
    {
        ExclusiveFullScreen = 0,
        FullScreenWindow = 1,
        MaximizedWindow = 2,
        Windowed = 3
    }
}
