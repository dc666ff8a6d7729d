// Stand-in for the Unity engine's UnityEngine.MeshFilter, not the real one: only the members this project calls.
namespace UnityEngine
{
    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        public Mesh mesh
        {
            get => sharedMesh;
            set => sharedMesh = value;
        }
    }
}
