// Stand-in for Unity.Collections' NativeDisableParallelForRestrictionAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Collections
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class NativeDisableParallelForRestrictionAttribute : Attribute
    {
    }
}
