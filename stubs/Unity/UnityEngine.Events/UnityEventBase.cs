// Stand-in for the Unity engine's UnityEngine.Events.UnityEventBase, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>The listeners added at run time, called in the order they were added.</summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> m_Listeners = new List<Delegate>();

        public void RemoveAllListeners() => m_Listeners.Clear();

        public int GetPersistentEventCount() => 0;

        /// <summary>The call state of the persistent listener at the index; there are none at run time here.</summary>
        public UnityEventCallState GetPersistentListenerState(int index) => throw new ArgumentOutOfRangeException(nameof(index));

        internal void Add(Delegate call)
        {
            if (call != null) m_Listeners.Add(call);
        }

        internal void Remove(Delegate call)
        {
            int index = m_Listeners.LastIndexOf(call);
            if (index >= 0) m_Listeners.RemoveAt(index);
        }

        internal Delegate[] Snapshot() => m_Listeners.ToArray();
    }
}
