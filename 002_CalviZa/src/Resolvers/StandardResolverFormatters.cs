using System;
using System.Collections.Generic;
using CalviZa.Formatters;
using CalviZa.Formatters.RuntimeTyped;

namespace CalviZa.Resolvers;

/// <summary>
/// The standard table: primitives and strings, the builtin Unity value types, then the runtime-typed
/// formatters, and last the reflected formatter for any other type. Runtime-typed formatters are
/// handed out wrapped for the type, so they serve the typed api too.
/// </summary>
public static class StandardResolverFormatters
{
    private static readonly Dictionary<Type, IObjectFormatter> Primitives = new()
    {
        { typeof(bool), BooleanFormatter.Instance }, { typeof(sbyte), SByteFormatter.Instance },
        { typeof(byte), ByteFormatter.Instance }, { typeof(char), CharFormatter.Instance },
        { typeof(short), Int16Formatter.Instance }, { typeof(ushort), UInt16Formatter.Instance },
        { typeof(int), Int32Formatter.Instance }, { typeof(uint), UInt32Formatter.Instance },
        { typeof(long), Int64Formatter.Instance }, { typeof(IntPtr), IntPtrFormatter.Instance },
        { typeof(ulong), UInt64Formatter.Instance }, { typeof(UIntPtr), UIntPtrFormatter.Instance },
        { typeof(float), SingleFormatter.Instance }, { typeof(double), DoubleFormatter.Instance },
        { typeof(string), StringFormatter.Instance },
    };

    private static readonly IRuntimeTypedFormatter Reflected = new ReflectedRuntimeTypedFormatter();

    public static IObjectFormatter GetObjectFormatter(Type type)
    {
        if (Primitives.TryGetValue(type, out var formatter)) return formatter;
        return BuiltinResolverFormatters.GetObjectFormatter(type)
            ?? RuntimeTypedResolver.Instance.GetObjectFormatter(type)
            ?? ForType(type, Reflected);
    }

    /// <summary>
    /// The runtime-typed formatter wrapped as the typed formatter of type.
    /// </summary>
    internal static IObjectFormatter ForType(Type type, IRuntimeTypedFormatter formatter)
    {
        var polyFormatterType = typeof(RuntimeTypedFormatterPolyFormatter<,>).MakeGenericType(type, formatter.GetType());
        return (IObjectFormatter)Activator.CreateInstance(polyFormatterType, formatter);
    }
}
