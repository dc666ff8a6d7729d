// Stand-in for the Unity engine's UnityEngine.AI.ObstacleAvoidanceType, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance = 0
    }
}
