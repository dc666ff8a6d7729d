// Stand-in for the Unity engine's UnityEngine.RaycastHit, not the real one: only the members this project calls.
namespace UnityEngine
{
    public struct RaycastHit
    {
        private readonly Collider m_Collider;

        internal RaycastHit(Collider collider, Vector3 point, float distance, Vector3 direction)
        {
            m_Collider = collider;
            this.point = point;
            this.distance = distance;
            // Reversed ray direction; Unity gives the surface normal.
            normal = -direction;
            barycentricCoordinate = Vector3.zero;
            textureCoord = Vector2.zero;
            triangleIndex = -1;
        }

        public Collider collider => m_Collider;
        public Transform transform => m_Collider != null ? m_Collider.transform : null;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Vector3 barycentricCoordinate { get; set; }
        public Vector2 textureCoord { get; }
        public int triangleIndex { get; }
    }
}
