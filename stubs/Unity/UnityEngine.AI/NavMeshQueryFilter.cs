// Stand-in for the Unity engine's UnityEngine.AI.NavMeshQueryFilter, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public struct NavMeshQueryFilter
    {
        public int areaMask { get; set; }
    }
}
