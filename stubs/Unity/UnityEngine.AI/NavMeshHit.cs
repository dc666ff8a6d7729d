// Stand-in for the Unity engine's UnityEngine.AI.NavMeshHit, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }
}
