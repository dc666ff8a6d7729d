// Stand-in for the Unity engine's UnityEngine.AI.NavMeshPath, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    /// <summary>A path's corner points and status.</summary>
    public sealed class NavMeshPath
    {
        internal Vector3[] m_Corners = new Vector3[0];
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
    }
}
