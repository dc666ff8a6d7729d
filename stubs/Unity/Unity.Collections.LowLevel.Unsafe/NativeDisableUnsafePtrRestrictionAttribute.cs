// Stand-in for Unity.Collections' NativeDisableUnsafePtrRestrictionAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Collections.LowLevel.Unsafe
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class NativeDisableUnsafePtrRestrictionAttribute : Attribute
    {
    }
}
