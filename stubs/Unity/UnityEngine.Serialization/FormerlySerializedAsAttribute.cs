// Stand-in for the Unity engine's UnityEngine.Serialization.FormerlySerializedAsAttribute, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        private readonly string m_oldName;
        public string oldName => m_oldName;
        public FormerlySerializedAsAttribute(string oldName) { m_oldName = oldName; }
    }
}
