// Stand-in for the Unity engine's UnityEngine.AI.NavMeshDataInstance, not the real one: only the members this project calls.
namespace UnityEngine.AI
{
    public struct NavMeshDataInstance
    {
        internal bool m_Valid;

        public bool valid => m_Valid;
        public Object owner { get; set; }

        public void Remove() => m_Valid = false;
    }
}
