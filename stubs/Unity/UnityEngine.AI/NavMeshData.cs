// Stand-in for the Unity engine's UnityEngine.AI.NavMeshData, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public sealed class NavMeshData : Object
    {
        public NavMeshData()
        {
        }

        public NavMeshData(int agentTypeID)
        {
        }
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
    }
}
