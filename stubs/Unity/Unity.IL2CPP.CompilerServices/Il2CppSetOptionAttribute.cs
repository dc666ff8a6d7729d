// Stand-in for IL2CPP's Il2CppSetOptionAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.IL2CPP.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, Inherited = false, AllowMultiple = true)]
    public class Il2CppSetOptionAttribute : Attribute
    {
        public Il2CppSetOptionAttribute(Option option, object value)
        {
            Option = option;
            Value = value;
        }

        public Option Option { get; }
        public object Value { get; }
    }
}
