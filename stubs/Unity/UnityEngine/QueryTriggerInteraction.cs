// Stand-in for the Unity engine's UnityEngine.QueryTriggerInteraction, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum QueryTriggerInteraction
    {
        UseGlobal = 0,
        Ignore = 1,
        Collide = 2
    }
}
