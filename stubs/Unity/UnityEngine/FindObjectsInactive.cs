// Stand-in for UnityEngine.FindObjectsInactive, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum FindObjectsInactive
    {
        Exclude,
        Include,
    }
}
