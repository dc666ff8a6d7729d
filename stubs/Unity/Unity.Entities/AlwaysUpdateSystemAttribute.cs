// Stand-in for Unity.Entities' AlwaysUpdateSystemAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public class AlwaysUpdateSystemAttribute : Attribute
    {
    }
}
