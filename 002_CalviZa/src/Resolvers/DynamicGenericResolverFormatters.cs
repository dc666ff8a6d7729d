using System;
using System.Collections.Generic;
using CalviZa.Formatters.RuntimeTyped;

namespace CalviZa.Resolvers;

/// <summary>
/// Formatters for the closed types of the generic collections, made for each closed type.
/// </summary>
public static class DynamicGenericResolverFormatters
{
    /// <summary>
    /// Keyed by open generic definition, so every closed List, Stack, Dictionary, KeyValuePair or
    /// Nullable shares one formatter from this table.
    /// </summary>
    private static readonly Dictionary<Type, IRuntimeTypedFormatter> ByGenericTypeDefinition = new()
    {
        { typeof(List<>), new ListRuntimeTypedFormatter() },
        { typeof(Stack<>), new StackRuntimeTypedFormatter() },
        { typeof(Dictionary<,>), new DictionaryRuntimeTypedFormatter() },
        { typeof(KeyValuePair<,>), new KeyValuePairRuntimeTypedFormatter() },
        { typeof(Nullable<>), new NullableRuntimeTypedFormatter() },
    };

    public static IObjectFormatter GetObjectFormatter(Type type)
    {
        // IsGenericType is checked first because GetGenericTypeDefinition throws for a non-generic
        // type.
        return type.IsGenericType && ByGenericTypeDefinition.TryGetValue(type.GetGenericTypeDefinition(), out var formatter)
            ? StandardResolverFormatters.ForType(type, formatter)
            : null;
    }
}
