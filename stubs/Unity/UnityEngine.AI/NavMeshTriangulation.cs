// Stand-in for the Unity engine's UnityEngine.AI.NavMeshTriangulation, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public struct NavMeshTriangulation
    {
        public Vector3[] vertices;
        public int[] indices;
        public int[] areas;
    }
}
