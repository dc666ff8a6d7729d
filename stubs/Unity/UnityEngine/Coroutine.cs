// Stand-in for the Unity engine's UnityEngine.Coroutine, not the real one: only the members this project calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A running coroutine: a stack of enumerators stepped once a frame by the engine loop.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private object m_Waiting;
        private float m_WaitUntil;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_Stack.Push(routine);
        }

        /// <summary>Runs the coroutine until its next wait; returns false once it has finished.</summary>
        internal bool Step()
        {
            if (m_Done) return false;
            if (!WaitIsOver()) return true;
            m_Waiting = null;
            while (m_Stack.Count > 0)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (System.Exception e)
                {
                    // As in Unity: the exception is logged and the coroutine ends.
                    Debug.LogException(e);
                    m_Done = true;
                    return false;
                }
                if (!moved)
                {
                    m_Stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is CustomYieldInstruction custom)
                {
                    if (custom.keepWaiting) { m_Waiting = custom; return true; }
                    continue;
                }
                if (current is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                if (current is WaitForSeconds seconds)
                {
                    m_WaitUntil = Time.time + seconds.m_Seconds;
                }
                m_Waiting = current ?? this;
                return true;
            }
            m_Done = true;
            return false;
        }

        private bool WaitIsOver()
        {
            switch (m_Waiting)
            {
                case null: return true;
                case Coroutine other when !ReferenceEquals(other, this): return other.m_Done;
                case WaitForSeconds _: return Time.time >= m_WaitUntil;
                case CustomYieldInstruction custom: return !custom.keepWaiting;
                case AsyncOperation operation: return operation.isDone;
                default: return true;
            }
        }
    }
}
