// Stand-in for Unity.Entities' WorldSystemFilterFlags, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    [Flags]
    public enum WorldSystemFilterFlags : uint
    {
        Default = 1 << 1,
        Editor = 1 << 2,
        All = ~0u,
    }
}
