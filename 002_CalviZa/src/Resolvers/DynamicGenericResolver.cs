using System;
using System.Collections.Generic;
using CalviZa.Formatters;

namespace CalviZa.Resolvers;

// Resolver that resolves dynamic generic types, allowing for the serialisation/deserialisation of
// runtime-registered instances of generic types (what...?) and the dynamic generation of formatters of managed
// generic types (somehow even more confusing) per input type instance combinations. FormatterResolver
// GetTypedFormatter<Dictionary<int, double>>() will attempt to create a formatter that deals with Dictionary<int,
// double> specifically. These dynamically generated formatters will be stored, allowing them to never be created again
// in the future.
public sealed class DynamicGenericResolver : IFormatterResolver
{
    public static readonly DynamicGenericResolver Instance = new();

    private readonly Dictionary<Type, IObjectFormatter> _objectFormatterCache = new();

    public ITypedFormatter<T> GetTypedFormatter<T>()
    {
        // FormatterCache<T>.formatter has no initialiser in this class, so every call falls
        // through to the object formatter lookup.
        return FormatterCache<T>.formatter ?? GetObjectFormatter(typeof(T)) as ITypedFormatter<T>;
    }

    public IObjectFormatter GetObjectFormatter(Type type)
    {
        // Dynamic generic formatters are tried first, then StandardResolver. Each result is cached
        // per closed type, e.g. Dictionary<int, double> and Dictionary<int, float> get separate
        // entries.
        return _objectFormatterCache.TryGetValue(type, out var formatter)
            ? formatter
            : _objectFormatterCache[type] = DynamicGenericResolverFormatters.GetObjectFormatter(type)
              ?? StandardResolver.Instance.GetObjectFormatter(type)
              ?? throw new Exception($"Cannot find formatter for type {type}");
    }

    static DynamicGenericResolver()
    {
        // Note that at this stage all formatters will be null.
    }

    // Not and so much a performance thing, more of a convenience thing to have the formatters inside of this class to
    // easily retrieve the formatter by a generic lookup.
    private static class FormatterCache<T>
    {
        public static readonly ITypedFormatter<T> formatter;
    }
}
