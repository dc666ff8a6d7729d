// Stand-in for the Unity engine's UnityEngine.AI.NavMeshPath, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    /// <summary>A path's corner points and status.</summary>
    public sealed class NavMeshPath
    {
        internal Vector3[] m_Corners = new Vector3[0];

        public Vector3[] corners => (Vector3[])m_Corners.Clone();
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;

        public int GetCornersNonAlloc(Vector3[] results)
        {
            int n = System.Math.Min(results.Length, m_Corners.Length);
            System.Array.Copy(m_Corners, results, n);
            return n;
        }

        public void ClearCorners()
        {
            m_Corners = new Vector3[0];
            status = NavMeshPathStatus.PathInvalid;
        }

        public void ReleasePath() => ClearCorners();
    }
}
