/*
 * Resolves formatters for Unity value types first and falls back to the standard resolver. A typed
 * lookup checks a static per-type cache that holds a fixed formatter for six Unity structs. Any
 * other type goes through a per-instance dictionary, which asks the builtin formatter table, then
 * StandardResolver, and throws if neither yields one.
 */
using System;
using System.Collections.Generic;
using CalviZa.Formatters;
using UnityEngine;

namespace CalviZa.Resolvers;

// Resolver for the default, builtin strategies of unmanaged and managed types inside of the Unity Engine.
public sealed class BuiltinResolver : IFormatterResolver
{
    public static readonly BuiltinResolver Instance = new();

    private readonly Dictionary<Type, IObjectFormatter> _objectFormatterCache = new();

    public ITypedFormatter<T> GetTypedFormatter<T>()
    {
        return FormatterCache<T>.formatter ?? GetObjectFormatter(typeof(T)) as ITypedFormatter<T>;
    }

    public IObjectFormatter GetObjectFormatter(Type type)
    {
        // A resolved formatter is stored before it is returned, so each type is searched once per
        // resolver. A failed search throws before the assignment, so nothing is cached for that
        // type.
        return _objectFormatterCache.TryGetValue(type, out var formatter)
            ? formatter
            : _objectFormatterCache[type] = BuiltinResolverFormatters.GetObjectFormatter(type)
              ?? StandardResolver.Instance.GetObjectFormatter(type)
              ?? throw new Exception($"Cannot find formatter for type {type}");
    }

    // Unity specific support that can't be shared with other formatters.
    private static class FormatterCache<T>
    {
        public static readonly ITypedFormatter<T> formatter;

        static FormatterCache()
        {
            var type = typeof(T);
            object typedFormatter = null;

            if (type == typeof(Vector2)) typedFormatter = Vector2Formatter.Instance;
            else if (type == typeof(Vector3)) typedFormatter = Vector3Formatter.Instance;
            else if (type == typeof(Vector4)) typedFormatter = Vector4Formatter.Instance;
            else if (type == typeof(Quaternion)) typedFormatter = QuaternionFormatter.Instance;
            else if (type == typeof(Color)) typedFormatter = ColorFormatter.Instance;
            else if (type == typeof(Color32)) typedFormatter = Color32Formatter.Instance;

            // When T is not one of the listed Unity types this stays null, and GetTypedFormatter
            // then falls back to the object lookup.
            formatter = typedFormatter as ITypedFormatter<T>;
        }
    }
}
