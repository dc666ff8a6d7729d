// Stand-in for Unity.Entities' DisableAutoCreationAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Assembly, Inherited = false)]
    public class DisableAutoCreationAttribute : Attribute
    {
    }
}
