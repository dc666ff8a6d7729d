// Stand-in for the Unity engine's UnityEngine.DefaultExecutionOrder, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultExecutionOrder : Attribute
    {
        public int order { get; private set; }
        public DefaultExecutionOrder(int order) { this.order = order; }
    }
}
