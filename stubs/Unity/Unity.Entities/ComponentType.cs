// Stand-in for Unity.Entities' ComponentType, not the real one: only the members this project calls.
using System;

namespace Unity.Entities
{
    public struct ComponentType : IEquatable<ComponentType>
    {
        public enum AccessMode
        {
            ReadWrite,
            ReadOnly,
            Exclude,
        }

        public int TypeIndex;
        public AccessMode AccessModeType;

        public ComponentType(Type type, AccessMode accessModeType = AccessMode.ReadWrite)
        {
            TypeIndex = TypeManager.GetTypeIndex(type);
            AccessModeType = accessModeType;
        }

        public static ComponentType ReadWrite<T>() => new ComponentType(typeof(T));
        public static ComponentType ReadWrite(Type type) => new ComponentType(type);
        public static ComponentType CreateReadWrite<T>() => ReadWrite<T>();
        public static ComponentType ReadOnly<T>() => new ComponentType(typeof(T), AccessMode.ReadOnly);
        public static ComponentType ReadOnly(Type type) => new ComponentType(type, AccessMode.ReadOnly);
        public static ComponentType Exclude<T>() => new ComponentType(typeof(T), AccessMode.Exclude);
        public static ComponentType Exclude(Type type) => new ComponentType(type, AccessMode.Exclude);
        public static ComponentType FromTypeIndex(int typeIndex) => new ComponentType { TypeIndex = typeIndex };

        public static implicit operator ComponentType(Type type) => new ComponentType(type);

        public Type GetManagedType() => TypeManager.GetType(TypeIndex);

        public static bool operator ==(ComponentType lhs, ComponentType rhs) => lhs.TypeIndex == rhs.TypeIndex && lhs.AccessModeType == rhs.AccessModeType;
        public static bool operator !=(ComponentType lhs, ComponentType rhs) => !(lhs == rhs);

        public bool Equals(ComponentType other) => this == other;
        public override bool Equals(object obj) => obj is ComponentType other && this == other;
        public override int GetHashCode() => TypeIndex * 5813 + (int)AccessModeType;
        public override string ToString() => GetManagedType()?.Name ?? "None";
    }
}
