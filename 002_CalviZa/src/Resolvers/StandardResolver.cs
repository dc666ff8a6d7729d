/*
 * Supplies formatters for primitive types and strings, and is the base the other resolvers fall
 * back to. A typed lookup first reads a static per-type cache, filled once by a chain of type
 * comparisons. Types outside that chain go to a per-instance dictionary backed by the
 * StandardResolverFormatters table, and a type that neither covers throws.
 */
using System;
using System.Collections.Generic;
using CalviZa.Formatters;

namespace CalviZa.Resolvers;

// Standard resolver for the usual set of managed and unmanaged types.
public sealed class StandardResolver : IFormatterResolver
{
    public static readonly StandardResolver Instance = new();

    private readonly Dictionary<Type, IObjectFormatter> _objectFormatterCache = new();

    public ITypedFormatter<T> GetTypedFormatter<T>()
    {
        return FormatterCache<T>.formatter ?? GetObjectFormatter(typeof(T)) as ITypedFormatter<T>;
    }

    public IObjectFormatter GetObjectFormatter(Type type)
    {
        // Unlike the other resolvers, this one has no further fallback. A miss in the formatter
        // table ends in an exception, and nothing is cached for that type.
        return _objectFormatterCache.TryGetValue(type, out var formatter)
            ? formatter
            : _objectFormatterCache[type] = StandardResolverFormatters.GetObjectFormatter(type)
              ?? throw new Exception($"Cannot find formatter for type {type}");
    }

    private static class FormatterCache<T>
    {
        public static readonly ITypedFormatter<T> formatter;

        /// <summary>
        /// Runs once per closed T, so the comparison chain costs nothing after the first lookup for
        /// a given type.
        /// </summary>
        static FormatterCache()
        {
            var type = typeof(T);
            object typedFormatter = null;

            if (type == typeof(Boolean)) typedFormatter = BooleanFormatter.Instance;
            else if (type == typeof(SByte)) typedFormatter = SByteFormatter.Instance;
            else if (type == typeof(Byte)) typedFormatter = ByteFormatter.Instance;
            else if (type == typeof(Char)) typedFormatter = CharFormatter.Instance;
            else if (type == typeof(Int16)) typedFormatter = Int16Formatter.Instance;
            else if (type == typeof(UInt16)) typedFormatter = UInt16Formatter.Instance;
            else if (type == typeof(Int32)) typedFormatter = Int32Formatter.Instance;
            else if (type == typeof(UInt32)) typedFormatter = UInt32Formatter.Instance;
            else if (type == typeof(Int64)) typedFormatter = Int64Formatter.Instance;
            else if (type == typeof(IntPtr)) typedFormatter = IntPtrFormatter.Instance;
            else if (type == typeof(UInt64)) typedFormatter = UInt64Formatter.Instance;
            else if (type == typeof(UIntPtr)) typedFormatter = UIntPtrFormatter.Instance;
            else if (type == typeof(Single)) typedFormatter = SingleFormatter.Instance;
            else if (type == typeof(Double)) typedFormatter = DoubleFormatter.Instance;
            else if (type == typeof(String)) typedFormatter = StringFormatter.Instance;

            // The as-cast yields null for any T not listed, such as decimal, which sends
            // GetTypedFormatter to the dictionary path.
            formatter = typedFormatter as ITypedFormatter<T>;
        }
    }
}
