// Stand-in for Unity.Entities' EntityQueryDesc, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    public class EntityQueryDesc
    {
        public ComponentType[] Any = Array.Empty<ComponentType>();
        public ComponentType[] None = Array.Empty<ComponentType>();
        public ComponentType[] All = Array.Empty<ComponentType>();
        public EntityQueryOptions Options = EntityQueryOptions.Default;
    }
}
