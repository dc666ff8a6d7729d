// Stand-in for the Unity engine's UnityEngine.AI.NavMeshBuildSource, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    /// <summary>One input shape of a nav mesh build.</summary>
    public struct NavMeshBuildSource
    {
        public Matrix4x4 transform { get; set; }
        public Vector3 size { get; set; }
        public NavMeshBuildSourceShape shape { get; set; }
        public int area { get; set; }
        public Object sourceObject { get; set; }
        public Component component { get; set; }
    }
}
