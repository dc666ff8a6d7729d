// Stand-in for the Unity engine's UnityEngine.GradientMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum GradientMode
    {
        Fixed = 1
    }
}
