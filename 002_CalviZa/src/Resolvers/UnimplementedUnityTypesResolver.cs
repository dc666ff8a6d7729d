using System;
using System.Collections.Generic;
using CalviZa.Formatters;

namespace CalviZa.Resolvers;

// Resolver that resolves Unity engine types that are Unimplemented (for serialisation) by the implementation.
// This is supposed to be a temporary resolver until all the relevant types are supported.
public class UnimplementedUnityTypesResolver : IFormatterResolver
{
    public static readonly UnimplementedUnityTypesResolver Instance = new();

    private readonly Dictionary<Type, IObjectFormatter> _objectFormatterCache = new();

    public ITypedFormatter<T> GetTypedFormatter<T>()
    {
        // FormatterCache<T>.formatter is never assigned in this class, so every call uses the
        // object formatter lookup.
        return FormatterCache<T>.formatter ?? GetObjectFormatter(typeof(T)) as ITypedFormatter<T>;
    }

    public IObjectFormatter GetObjectFormatter(Type type)
    {
        // The unimplemented-Unity table is tried first, then StandardResolver. A miss in both
        // throws and caches nothing.
        return _objectFormatterCache.TryGetValue(type, out var formatter)
            ? formatter
            : _objectFormatterCache[type] = UnimplementedUnityResolverFormatters.GetObjectFormatter(type)
              ?? StandardResolver.Instance.GetObjectFormatter(type)
              ?? throw new Exception($"Cannot find formatter for type {type}");
    }

    // Unity specific support that can't be shared with other formatters.
    private static class FormatterCache<T>
    {
        public static readonly ITypedFormatter<T> formatter;
    }
}
