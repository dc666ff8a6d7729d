// Stand-in for the Unity engine's UnityEngine.Events.UnityEvent<T0>, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void RemoveListener(UnityAction<T0> call) => Remove(call);

        public void Invoke(T0 arg0)
        {
            foreach (Delegate call in Snapshot()) ((UnityAction<T0>)call)(arg0);
        }
    }
}
