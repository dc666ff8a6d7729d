// Stand-in for the Unity engine's UnityEngine.CapsuleCollider, not the real one: only the members this project calls.
namespace UnityEngine
{
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;

        public override Bounds bounds
        {
            get
            {
                Vector3 size = Vector3.one * radius * 2f;
                size[direction] = System.Math.Max(height, radius * 2f);
                return transform == null ? new Bounds(center, size) : WorldBounds(transform, center, size);
            }
        }
    }
}
