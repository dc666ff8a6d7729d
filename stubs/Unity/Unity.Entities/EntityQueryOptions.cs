// Stand-in for Unity.Entities' EntityQueryOptions, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    [Flags]
    public enum EntityQueryOptions
    {
        Default = 0,
        IncludePrefab = 1,
        IncludeDisabled = 2,
        FilterWriteGroup = 4,
        IgnoreComponentEnabledState = 8,
    }
}
