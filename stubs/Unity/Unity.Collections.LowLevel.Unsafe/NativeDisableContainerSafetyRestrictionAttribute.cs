// Stand-in for Unity.Collections' NativeDisableContainerSafetyRestrictionAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Collections.LowLevel.Unsafe
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class NativeDisableContainerSafetyRestrictionAttribute : Attribute
    {
    }
}
