using System;
using System.Collections.Generic;
using CalviZa;

namespace BELLENO.Core.Serialisation
{
    /// <summary>
    /// Internal, so only code in this assembly, such as the resolver's per-type cache, can call it.
    /// </summary>
    internal static class BELLENOCoreCustomTypesResolverGetFormatterHelper
    {
        private static readonly Dictionary<Type, Type> formatterMap;
        internal static ITypedFormatter GetFormatter(Type t)
        {
            return null;
        }
        private static object CreateInstance(Type genericType, Type[] genericTypeArguments, params object[] arguments)
        {
            return null;
        }
    }
}
