// Stand-in for Unity.Entities' TypeManager, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace Unity.Entities
{
    /// <summary>Gives each component type a stable index for this run.</summary>
    public static class TypeManager
    {
        static readonly List<Type> s_Types = new List<Type> { null };
        static readonly Dictionary<Type, int> s_Indices = new Dictionary<Type, int>();

        public static TypeIndex GetTypeIndex<T>() => GetTypeIndex(typeof(T));

        public static TypeIndex GetTypeIndex(Type type)
        {
            lock (s_Types)
            {
                if (!s_Indices.TryGetValue(type, out int index))
                {
                    index = s_Types.Count;
                    s_Types.Add(type);
                    s_Indices.Add(type, index);
                }
                return index;
            }
        }

        public static Type GetType(int typeIndex)
        {
            lock (s_Types)
                return typeIndex > 0 && typeIndex < s_Types.Count ? s_Types[typeIndex] : null;
        }

        public static TypeInfo GetTypeInfo(int typeIndex) => new TypeInfo(typeIndex, GetType(typeIndex));

        public static TypeInfo GetTypeInfo<T>() => GetTypeInfo(GetTypeIndex<T>());

        public readonly struct TypeInfo
        {
            public TypeInfo(int typeIndex, Type type)
            {
                TypeIndex = typeIndex;
                Type = type;
            }

            public int TypeIndex { get; }
            public Type Type { get; }
            public string DebugTypeName => Type?.FullName;

            /// <summary>The size in bytes of a value of the type (0 for a reference type).</summary>
            public int TypeSize => Type == null || !Type.IsValueType ? 0 : (int)typeof(System.Runtime.CompilerServices.Unsafe).GetMethod(nameof(System.Runtime.CompilerServices.Unsafe.SizeOf)).MakeGenericMethod(Type).Invoke(null, null);
        }
    }
}
