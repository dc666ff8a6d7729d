// Stand-in for the Unity engine's UnityEngine.AI.NavMeshObstacle, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    /// <summary>An obstacle's shape and carving settings, held.</summary>
    public sealed class NavMeshObstacle : Behaviour
    {
        public NavMeshObstacleShape shape { get; set; } = NavMeshObstacleShape.Box;
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 1f;
        public bool carving { get; set; }
        public bool carveOnlyStationary { get; set; } = true;
        public Vector3 velocity { get; set; }
    }
}
