// Stand-in for Unity.Entities' Entity, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    [Serializable]
    public struct Entity : IEquatable<Entity>, IComparable<Entity>
    {
        public int Index;
        public int Version;

        public static Entity Null => new Entity();

        public static bool operator ==(Entity lhs, Entity rhs) => lhs.Index == rhs.Index && lhs.Version == rhs.Version;

        public static bool operator !=(Entity lhs, Entity rhs) => !(lhs == rhs);

        public int CompareTo(Entity other) => Index - other.Index;

        public bool Equals(Entity entity) => entity.Index == Index && entity.Version == Version;

        public override bool Equals(object compare) => compare is Entity other && Equals(other);

        public override int GetHashCode() => Index;

        public override string ToString() => Equals(Null) ? "Entity.Null" : $"Entity({Index}:{Version})";

        public Unity.Collections.FixedString64Bytes ToFixedString() => new Unity.Collections.FixedString64Bytes(ToString());
    }
}
