// Stand-in for the Unity engine's UnityEngine.SphereCollider, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public override Bounds bounds => transform == null ? new Bounds(center, Vector3.one * radius * 2f) : WorldBounds(transform, center, Vector3.one * radius * 2f);
    }
}
