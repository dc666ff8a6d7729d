// Stand-in for Unity.Burst's NoAliasAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Burst
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Struct | AttributeTargets.Method)]
    public class NoAliasAttribute : Attribute
    {
    }
}
