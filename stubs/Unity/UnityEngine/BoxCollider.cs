// Stand-in for the Unity engine's UnityEngine.BoxCollider, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds => transform == null ? new Bounds(center, size) : WorldBounds(transform, center, size);
    }
}
