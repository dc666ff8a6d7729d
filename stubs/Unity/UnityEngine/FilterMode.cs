// Stand-in for the Unity engine's UnityEngine.FilterMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }
}
