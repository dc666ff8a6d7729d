// Stand-in for the Unity engine's UnityEngine.FullScreenMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum FullScreenMode
    {
        FullScreenWindow = 1,
        Windowed = 3
    }
}
