// Stand-in for the Unity engine's UnityEngine.WaitForSeconds, not the real one: only the members this project calls.
namespace UnityEngine
{
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
}
