// Stand-in for Unity.Burst's BurstDiscardAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Burst
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class BurstDiscardAttribute : Attribute
    {
    }
}
