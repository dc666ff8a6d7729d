using System;
using CalviZa.Formatters;

namespace CalviZa.Resolvers;

/// <summary>
/// Unity engine types that have no formatter of their own get the unimplemented formatter, which
/// writes nothing for them.
/// </summary>
public static class UnimplementedUnityResolverFormatters
{
    public static IObjectFormatter GetObjectFormatter(Type type)
    {
        if (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine")) return null;
        if (BuiltinResolverFormatters.GetObjectFormatter(type) is { } builtin) return builtin;
        return (IObjectFormatter)Activator.CreateInstance(typeof(UnimplementedTypedFormatter<>).MakeGenericType(type));
    }
}
