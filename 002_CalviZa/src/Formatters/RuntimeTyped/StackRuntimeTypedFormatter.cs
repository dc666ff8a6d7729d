/*
 * Handles constructed Stack<T> types, always requesting cycle support and construction. An
 * instance is built through the serialiser after a size hint is read from the stream. Two static
 * buffers, a list and a one-element argument array, are created once in the static constructor and
 * shared by every instance of the formatter.
 */
using System;
using System.Reflection;
using CalviZa.Formatters.Primitives;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    public partial class StackRuntimeTypedFormatter : IRuntimeTypedFormatter, IObjectFormatter
    {
        private bool CanFormat(Type type)
        {
            // Only an exact constructed Stack<T> matches, because there is no walk over base
            // types. A class derived from Stack<T> is therefore rejected.
            return type != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.Stack<>);
        }
        public bool RequestCycleSupport(Type type)
        {
            return true;
        }
        private bool RequiresConstruction(Type type)
        {
            return RequestCycleSupport(type);
        }
        private object CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // Reading the size hint advances the reader, so the writer must emit it before the
            // stack's elements.
            PrimitiveRuntimeTypedFormatter.HintSizeFormatter.Instance.Deserialise(ref reader, out var size);
            return serialiser.Construct(storageType, size);
        }
        /// <summary>
        /// Stack&lt;int&gt; yields int. Any type that is not itself a constructed Stack&lt;T&gt;
        /// yields null.
        /// </summary>
        static Type GetElementType(Type objectType)
        {
            var enumerableType = objectType;
            if (!enumerableType.IsInterface)
            {
                var interface_ = enumerableType.GetInterface(typeof(System.Collections.Generic.Stack<>).FullName);
                if (interface_ != null)
                {
                    enumerableType = interface_;
                }
            }
            if (enumerableType.IsGenericType && enumerableType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.Stack<>))
            {
                return enumerableType.GetGenericArguments()[0];
            }

            return null;
        }

        /// <summary>
        /// These static fields are shared by every instance and every caller of this formatter. The
        /// argument array holds exactly one slot.
        /// </summary>
        static readonly System.Collections.Generic.List<object> reverseCache;
        static readonly object[] addParametersCache;

        static StackRuntimeTypedFormatter()
        {
            reverseCache = new System.Collections.Generic.List<object>();
            addParametersCache = new object[1];
        }
    }
}
