// Stand-in for the Unity engine's UnityEngine.AI.NavMeshBuildSettings, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public struct NavMeshBuildSettings
    {
        public int tileSize { get; set; }
    }
}
