// Stand-in for the Unity engine's UnityEngine.YieldInstruction, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>Base of the values a coroutine yields to wait.</summary>
    public class YieldInstruction
    {
    }
}
