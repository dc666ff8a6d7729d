// Stand-in for the Unity engine's UnityEngine.MeshCollider, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }

        public override Bounds bounds
        {
            get
            {
                if (sharedMesh == null || transform == null) return base.bounds;
                Bounds local = sharedMesh.bounds;
                return WorldBounds(transform, local.center, local.size);
            }
        }
    }
}
