// Stand-in for the Unity engine's UnityEngine.AnimatorStateInfo, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The state a layer of an Animator is in.</summary>
    public struct AnimatorStateInfo
    {
        internal int m_FullPath;
        internal int m_ShortName;
        internal float m_NormalizedTime;
        internal float m_Length;
        internal float m_Speed;
        public int shortNameHash => m_ShortName;
        public int nameHash => m_FullPath;
        public float normalizedTime => m_NormalizedTime;
        public float length => m_Length;
        public float speed => m_Speed;
        public bool loop => false;

        public bool IsName(string name)
        {
            int hash = Animator.StringToHash(name);
            return hash == m_FullPath || hash == m_ShortName;
        }
    }
}
