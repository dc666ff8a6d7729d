// Stand-in for the Unity engine's UnityEngine.CustomYieldInstruction, not the real one: only the members this project calls.
using System.Collections;

namespace UnityEngine
{
    /// <summary>A yield value that keeps the coroutine waiting while keepWaiting is true.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
}
