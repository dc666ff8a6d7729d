using System;
using System.Collections.Generic;
using CalviZa;

namespace BELLENO.Core.Serialisation
{
    public class BELLENOCoreCustomTypesResolver : IFormatterResolver
    {
        private readonly Dictionary<Type, IObjectFormatter> _objectFormatterCache;
        public ITypedFormatter<T> GetTypedFormatter<T>()
        {
            return null;
        }
        public IObjectFormatter GetObjectFormatter(Type type)
        {
            return null;
        }
        /// <summary>
        /// Each T gets its own static class, and its static constructor runs once per T. The helper
        /// lookup therefore happens at most once per type. A null result is cached as well.
        /// </summary>
        private static class FormatterCache<T>
        {
            public static readonly ITypedFormatter<T> formatter;
            static FormatterCache()
            {
                formatter = (ITypedFormatter<T>)BELLENOCoreCustomTypesResolverGetFormatterHelper.GetFormatter(typeof(T));
            }
        }
    }
}
