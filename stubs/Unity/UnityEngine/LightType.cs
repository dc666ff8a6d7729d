// Stand-in for the Unity engine's UnityEngine.LightType, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum LightType
    {
        Spot = 0,
        Directional = 1,
        Point = 2,
        Area = 3
    }
}
