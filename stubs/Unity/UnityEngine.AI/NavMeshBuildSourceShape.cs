// Stand-in for the Unity engine's UnityEngine.AI.NavMeshBuildSourceShape, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public enum NavMeshBuildSourceShape
    {
        Mesh = 0,
        Terrain = 1,
        Box = 2,
        Sphere = 3
    }
}
