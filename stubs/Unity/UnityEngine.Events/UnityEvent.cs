// Stand-in for the Unity engine's UnityEngine.Events.UnityEvent, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void RemoveListener(UnityAction call) => Remove(call);

        public void Invoke()
        {
            foreach (Delegate call in Snapshot()) ((UnityAction)call)();
        }
    }
}
