/*
 * Resolves CalviZa formatters in two layers: core generic types first, then StandardResolver for
 * everything else. GetTypedFormatter reads a per-T static cache that the helper fills once, and
 * falls back to GetObjectFormatter. That method keeps a Type-keyed dictionary, filled from the
 * helper or else StandardResolver.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Resolvers;

namespace BELLENO.Core.Serialisation
{
    public class BELLENOCoreCustomTypesResolver : IFormatterResolver
    {
        /// <summary>
        /// Remembers the resolved formatter per Type, null results included, so lookups after the
        /// first one skip both the helper's reflection and StandardResolver.
        /// </summary>
        private readonly Dictionary<Type, IObjectFormatter> _objectFormatterCache = new Dictionary<Type, IObjectFormatter>();
        public ITypedFormatter<T> GetTypedFormatter<T>()
        {
            // The as-cast yields null instead of throwing when the object formatter found does not
            // implement ITypedFormatter<T>.
            return FormatterCache<T>.formatter ?? GetObjectFormatter(typeof(T)) as ITypedFormatter<T>;
        }
        /// <summary>
        /// The core's own types (DynamicArray) get their formatters here; every other type is
        /// StandardResolver's.
        /// </summary>
        public IObjectFormatter GetObjectFormatter(Type type)
        {
            // On a miss, the value stored is also the value returned; a null from both sources is
            // stored as well, and later calls return that null without asking again.
            return _objectFormatterCache.TryGetValue(type, out var formatter)
                ? formatter
                : _objectFormatterCache[type] = (IObjectFormatter)BELLENOCoreCustomTypesResolverGetFormatterHelper.GetFormatter(type)
                  ?? StandardResolver.Instance.GetObjectFormatter(type);
        }
        private static class FormatterCache<T>
        {
            public static readonly ITypedFormatter<T> formatter;
            /// <summary>
            /// The static constructor runs once per closed T, on first access to formatter; for
            /// types outside the helper's map the field stays null, and GetTypedFormatter moves on
            /// to the object path.
            /// </summary>
            static FormatterCache()
            {
                formatter = (ITypedFormatter<T>)BELLENOCoreCustomTypesResolverGetFormatterHelper.GetFormatter(typeof(T));
            }
        }
    }
}
