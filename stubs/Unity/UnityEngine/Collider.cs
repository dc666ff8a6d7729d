// Stand-in for the Unity engine's UnityEngine.Collider, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A shape the ray queries of Physics test against, by its world bounds.</summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds => new Bounds(transform != null ? transform.position : Vector3.zero, Vector3.zero);

        public Vector3 ClosestPoint(Vector3 position) => bounds.ClosestPoint(position);

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            if (!enabled || !bounds.IntersectRay(ray, out float distance) || distance > maxDistance) return false;
            hitInfo = new RaycastHit(this, ray.GetPoint(distance), distance, ray.direction);
            return true;
        }

        internal static Bounds WorldBounds(Transform t, Vector3 center, Vector3 size)
        {
            Vector3 half = size * 0.5f;
            Bounds b = new Bounds(t.TransformPoint(center), Vector3.zero);
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) == 0 ? -half.x : half.x, (i & 2) == 0 ? -half.y : half.y, (i & 4) == 0 ? -half.z : half.z);
                b.Encapsulate(t.TransformPoint(center + corner));
            }
            return b;
        }
    }
}
