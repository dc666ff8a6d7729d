// Stand-in for the Unity engine's UnityEngine.AI.NavMeshObstacleShape, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public enum NavMeshObstacleShape
    {
        Box = 1
    }
}
