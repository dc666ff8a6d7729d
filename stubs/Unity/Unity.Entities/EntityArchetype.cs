// Stand-in for Unity.Entities' EntityArchetype, not the real one: only the members this project calls.
using System;
using System.Linq;
using Unity.Collections;

namespace Unity.Entities
{
    /// <summary>A set of component types that entities are created with.</summary>
    public struct EntityArchetype : IEquatable<EntityArchetype>
    {
        internal ComponentType[] Types;

        internal EntityArchetype(ComponentType[] types)
        {
            Types = types.Select(t => ComponentType.FromTypeIndex(t.TypeIndex)).Distinct().ToArray();
        }

        public bool Valid => Types != null;

        public NativeArray<ComponentType> GetComponentTypes(Allocator allocator = Allocator.Temp) => new NativeArray<ComponentType>(Types ?? Array.Empty<ComponentType>(), allocator);

        public bool Equals(EntityArchetype other) => Types == other.Types || (Types != null && other.Types != null && Types.SequenceEqual(other.Types));

        public override bool Equals(object obj) => obj is EntityArchetype other && Equals(other);

        public override int GetHashCode() => Types == null ? 0 : Types.Aggregate(17, (h, t) => h * 31 + t.TypeIndex);
    }
}
