// Stand-in for Unity.Entities' TypeIndex, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    /// <summary>The index TypeManager gave a component type.</summary>
    public readonly struct TypeIndex : IEquatable<TypeIndex>
    {
        public readonly int Value;

        public TypeIndex(int value)
        {
            Value = value;
        }

        public static implicit operator int(TypeIndex ti) => ti.Value;

        public static implicit operator TypeIndex(int value) => new TypeIndex(value);

        public bool Equals(TypeIndex other) => Value == other.Value;

        public override bool Equals(object obj) => obj is TypeIndex other && Equals(other);

        public override int GetHashCode() => Value;

        public override string ToString() => Value.ToString();
    }
}
