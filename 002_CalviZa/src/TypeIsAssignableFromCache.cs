using System;
using System.Collections.Generic;

namespace CalviZa;

// Note that the static generic caching is needed to prevent allocations, as calling typeof() allocates.
public static class TypeIsAssignableFromCache
{
    private static readonly Dictionary<Type, Dictionary<Type, bool>> BothRuntimeTypesLookup = new();

    public static bool Get<ToType, FromType>()
    {
        // We do this wrapper dictionary to allow for both generic types to be cached in a static way, which is
        // blazingly fast, unlike with runtime typing which can be rather slow.
        return BothStaticTypesLookup<ToType, FromType>.Value;
    }

    public static bool Get<ToType>(Type fromType)
    {
        // Calling typeof(T) causes allocations, so it's better to do a static cache instead when possible.
        return ToTypeIsStaticLookup<ToType>.Get(fromType);
    }

    /// <summary>
    /// Computed once per type pair on first use. It follows Type.IsAssignableFrom, so identical
    /// types give true.
    /// </summary>
    private static class BothStaticTypesLookup<ToType, FromType>
    {
        public static readonly bool Value = typeof(ToType).IsAssignableFrom(typeof(FromType));
    }

    private static class ToTypeIsStaticLookup<ToType>
    {
        /// <summary>
        /// There is one dictionary per ToType, keyed by the runtime source type.
        /// </summary>
        private static readonly Dictionary<Type, bool> InnerLookup = new();

        public static bool Get(Type fromType)
        {
            return OneTypeIsStaticLookupHelper.Get(InnerLookup, typeof(ToType), fromType);
        }
    }

    // Ugh.
    private static class OneTypeIsStaticLookupHelper
    {
        /// <summary>
        /// A miss computes the result and stores it. For example, ToType object with fromType
        /// string stores true.
        /// </summary>
        public static bool Get(Dictionary<Type, bool> innerLookup, Type toType, Type fromType)
        {
            return innerLookup.TryGetValue(fromType, out var result)
                ? result
                : innerLookup[fromType] = toType.IsAssignableFrom(fromType);
        }
    }
}
