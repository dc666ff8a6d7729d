/*
 * Resolves object formatters for types whose shape is only known at run time, by wrapping a
 * matching runtime-typed formatter in a generic poly formatter. GetObjectFormatter caches by type.
 * On a miss it walks the registered list, and the first formatter that accepts the type and
 * implements the two-argument runtime-typed interface is wrapped and returned. Typed lookups go
 * straight to StandardResolver.
 */
using System;
using System.Collections.Generic;
using CalviZa.Formatters;
using CalviZa.Formatters.RuntimeTyped;
using CalviZa.Internal;

namespace CalviZa.Resolvers;

// Standard resolver for runtime-typed formatters.
public sealed class RuntimeTypedResolver : IFormatterResolver
{
    public static readonly RuntimeTypedResolver Instance = new();

    private static readonly List<IRuntimeTypedFormatter> AvailableRuntimeTypedFormatters = new()
    {
        // This is where we register the available runtime-typed formatters.
        new EnumRuntimeTypedFormatter(), new ArrayRuntimeTypedFormatter(), new Array2DRuntimeTypedFormatter(),
        new NullableRuntimeTypedFormatter(), new KeyValuePairRuntimeTypedFormatter(), new ListRuntimeTypedFormatter(),
        new StackRuntimeTypedFormatter(), new DictionaryRuntimeTypedFormatter(), new TypeRuntimeTypedFormatter(),
        new WeakReferenceRuntimeTypedFormatter(), new ReflectedRuntimeTypedFormatter(), new EnumerableRuntimeTypedFormatter(),
    };

    private readonly Dictionary<Type, IObjectFormatter> _objectFormatterCache = new();

    public ITypedFormatter<T> GetTypedFormatter<T>()
    {
        return StandardResolver.Instance.GetTypedFormatter<T>();
    }

    public IObjectFormatter GetObjectFormatter(Type type)
    {
        // A null result is cached too, so a type with no match logs its warning only on the first
        // request.
        return _objectFormatterCache.TryGetValue(type, out var formatter)
            ? formatter
            : _objectFormatterCache[type] = GetRuntimeTypedFormatterInner(type);
    }

    private static IRuntimeTypedFormatter GetRuntimeTypedFormatterInner(Type type)
    {
        // The first registered formatter whose CanFormat accepts the type wins, so list order sets
        // priority.
        foreach (var formatter in AvailableRuntimeTypedFormatters)
        {
            if (!formatter.CanFormat(type)) continue;

            // A formatter that accepts the type but does not implement IRuntimeTypedFormatter`2 is
            // skipped, and the search goes on to the next entry.
            if (((IObjectFormatter)formatter).GetType().GetInterface("IRuntimeTypedFormatter`2") is { } interfaceType)
            {
                var typeArguments = interfaceType.GetGenericArguments();

                // The interface's second generic argument closes the wrapper together with the
                // requested type. For example, a request for List<int> whose formatter declares
                // arguments A and B yields RuntimeTypedFormatterPolyFormatter<List<int>, B>.
                var implementingType = typeArguments[1];

                var formatterGenericType = typeof(RuntimeTypedFormatterPolyFormatter<,>);
                // The generic type is the formatter `ImplementingType`.
                var formatterFinalType = formatterGenericType.MakeGenericType(type, implementingType);

                // The matched formatter is passed as the wrapper's only constructor argument.
                var objectFormatter =
                    Activator.CreateInstance(formatterFinalType, formatter) as IObjectFormatter;
                return (IRuntimeTypedFormatter)objectFormatter;
            }
        }

        Log.Warning("No runtime-typed formatter exists for object type "
                       + $"{type} from namespace {type.Namespace}. This will lead to unnecessarily suboptimal serialisation.");

        return null;
    }
}
