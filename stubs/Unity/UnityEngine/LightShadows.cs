// Stand-in for the Unity engine's UnityEngine.LightShadows, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum LightShadows
    {
        None = 0,
        Hard = 1,
        Soft = 2
    }
}
