/*
 * Maps generic type definitions of the core to generic formatter types and builds the closed
 * formatter by reflection. For example, DynamicArray<int> gives a new DynamicArrayFormatter<int>.
 * Any type not in the map gives null, which the resolver takes as its cue to fall back to
 * StandardResolver.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using BELLENO.Core.Utils;

namespace BELLENO.Core.Serialisation
{
    internal static class BELLENOCoreCustomTypesResolverGetFormatterHelper
    {
        /// <summary>
        /// The generic formatter of each generic type definition, closed over the type's own arguments.
        /// </summary>
        private static readonly Dictionary<Type, Type> formatterMap = new Dictionary<Type, Type>
        {
            { typeof(DynamicArray<>), typeof(DynamicArrayFormatter<>) },
        };
        internal static ITypedFormatter GetFormatter(Type t)
        {
            // Non-generic types and generic types whose definition is not a key in formatterMap
            // both end here with null.
            if (t.IsGenericType && formatterMap.TryGetValue(t.GetGenericTypeDefinition(), out Type formatterType))
            {
                return (ITypedFormatter)CreateInstance(formatterType, t.GetGenericArguments());
            }
            return null;
        }
        private static object CreateInstance(Type genericType, Type[] genericTypeArguments, params object[] arguments)
        {
            // With no extra arguments, Activator picks the formatter's parameterless constructor.
            return Activator.CreateInstance(genericType.MakeGenericType(genericTypeArguments), arguments);
        }
    }
}
