// Stand-in for the Unity engine's UnityEngine.MeshTopology, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum MeshTopology
    {
        Triangles = 0,
        Quads = 2,
        Lines = 3,
        Points = 5
    }
}
