// Stand-in for Unity.Collections' ReadOnlyAttribute, not the real one: only the members this project calls.
using System;

namespace Unity.Collections
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class ReadOnlyAttribute : Attribute
    {
    }
}
