/*
 * Handles List<T> and types derived from it. Every list requests cycle support and needs
 * construction, and construction reads a size hint from the stream before the list is built with
 * that capacity through the serialiser. Element types are found by matching a constructed List<T>.
 */
using System;
using System.Reflection;
using CalviZa.Formatters;
using CalviZa.Formatters.Primitives;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    public partial class ListRuntimeTypedFormatter : IRuntimeTypedFormatter, IObjectFormatter
    {
        private bool CanFormat(Type type)
        {
            if (type == null)
            {
                return false;
            }
        
            // Following the base-type chain lets a class derived from List<T> match, because its
            // base type is the constructed List<T>.
            for (var t = type; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
                {
                    return true;
                }
        
                var interfaces = t.GetInterfaces();
                for (var j = 0; j < interfaces.Length; j++)
                {
                    if (interfaces[j].IsGenericType && interfaces[j].GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
                    {
                        return true;
                    }
                }
            }
        
            return false;
        }
        /// <summary>
        /// Always true, whatever the element type, unlike the enumerable handler, which skips cycle
        /// support for value-type elements.
        /// </summary>
        public bool RequestCycleSupport(Type type)
        {
            return true;
        }
        private bool RequiresConstruction(Type type)
        {
            // Construction is tied to cycle support, so changing RequestCycleSupport also changes
            // whether instances are constructed.
            return RequestCycleSupport(type);
        }
        private object CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // The size hint has to be the next value in the stream. Reading it here advances the
            // reader before any elements are read.
            PrimitiveRuntimeTypedFormatter.HintSizeFormatter.Instance.Deserialise(ref reader, out var size);
            return serialiser.Construct(storageType, size);
        }
        /// <summary>
        /// List&lt;string&gt; yields string. A type that is not itself a constructed List&lt;T&gt;
        /// yields null.
        /// </summary>
        static Type GetElementType(Type objectType)
        {
            var enumerableType = objectType;
            if (!enumerableType.IsInterface)
            {
                var interface_ = enumerableType.GetInterface(typeof(System.Collections.Generic.List<>).FullName);
                if (interface_ != null)
                {
                    enumerableType = interface_;
                }
            }
            if (enumerableType.IsGenericType && enumerableType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
            {
                return enumerableType.GetGenericArguments()[0];
            }

            return null;
        }
    }
}
