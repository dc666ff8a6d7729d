// Stand-in for the Unity engine's UnityEngine.WaitForEndOfFrame, not the real one: only the members this project calls.
namespace UnityEngine
{
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
