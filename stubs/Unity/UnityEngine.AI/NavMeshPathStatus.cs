// Stand-in for the Unity engine's UnityEngine.AI.NavMeshPathStatus, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public enum NavMeshPathStatus
    {
        PathComplete = 0,
        PathPartial = 1,
        PathInvalid = 2
    }
}
