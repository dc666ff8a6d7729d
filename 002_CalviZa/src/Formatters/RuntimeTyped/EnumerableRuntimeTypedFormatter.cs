/*
 * Handles any type that implements IEnumerable<T>, arrays included, using reflection helpers that
 * find the element type, clear a collection, read its count and pick its Add method. On
 * deserialisation, arrays and types assignable to List<T> first read a size hint from the stream
 * and pass it to the serialiser's Construct. Every other enumerable is constructed without one.
 * Cycle support is requested only when elements are not value types. The helpers search generic
 * ICollection<T> first and fall back to the non-generic IList or ICollection.
 */
using System;
using System.Buffers;
using System.Reflection;
using CalviZa.Formatters;
using CalviZa.Formatters.Primitives;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    public partial class EnumerableRuntimeTypedFormatter : IRuntimeTypedFormatter, IObjectFormatter
    {
        /// <summary>
        /// Walks the type and each of its base types, and accepts the type if it is itself
        /// IEnumerable&lt;&gt; or lists IEnumerable&lt;&gt; among its interfaces. A null type is
        /// rejected.
        /// </summary>
        private bool CanFormat(Type type)
        {
            if (type == null)
            {
                return false;
            }
        
            for (var t = type; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>))
                {
                    return true;
                }
        
                var interfaces = t.GetInterfaces();
                for (var j = 0; j < interfaces.Length; j++)
                {
                    if (interfaces[j].IsGenericType && interfaces[j].GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>))
                    {
                        return true;
                    }
                }
            }
        
            return false;
        }
        /// <summary>
        /// Arrays never get cycle support. For other types, the support depends on the element
        /// type. For example, List&lt;int&gt; gives int, a value type, so the result is false,
        /// while List&lt;string&gt; gives true. A type with no IEnumerable&lt;T&gt; element type
        /// also gets true.
        /// </summary>
        public bool RequestCycleSupport(Type type)
        {
            if (type == null)
            {
                return false;
            }
        
            if (type.IsArray)
            {
                return false;
            }
        
            var elementType = GetElementType(type);
            return elementType == null || !elementType.IsValueType;
        }
        private bool RequiresConstruction(Type type)
        {
            return true;
        }
        /// <summary>
        /// The branch chosen decides how much is read from the stream. int[] and List&lt;int&gt;
        /// consume a size hint before construction, but HashSet&lt;int&gt; does not, so the writer
        /// must emit the hint for exactly the same types.
        /// </summary>
        private object CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
        {
            if (storageType.IsArray)
            {
                PrimitiveRuntimeTypedFormatter.HintSizeFormatter.Instance.Deserialise(ref reader, out var size);
                return serialiser.Construct(storageType, size);
            }
            if (typeof(System.Collections.Generic.List<>).MakeGenericType(GetElementType(storageType)).IsAssignableFrom(storageType))
            {
                PrimitiveRuntimeTypedFormatter.HintSizeFormatter.Instance.Deserialise(ref reader, out var size);
                return serialiser.Construct(storageType, size);
            }
        
            return serialiser.Construct(storageType);
        }
        /// <summary>
        /// For arrays this returns the array element type. Non-interface types look up their
        /// IEnumerable&lt;T&gt; interface by its generic full name, so Dictionary&lt;string,int&gt;
        /// yields KeyValuePair&lt;string,int&gt;. An interface type is tested directly, so only a
        /// constructed IEnumerable&lt;T&gt; yields a result, and anything else returns null.
        /// </summary>
        static Type GetElementType(Type objectType)
        {
            if (objectType.IsArray)
            {
                return objectType.GetElementType();
            }
            
            var enumerableType = objectType;
            if (!enumerableType.IsInterface)
            {
                // Looking up an interface by name throws AmbiguousMatchException when the type
                // implements IEnumerable<T> for more than one T.
                var interface_ = enumerableType.GetInterface(typeof(System.Collections.Generic.IEnumerable<>).FullName);
                if (interface_ != null)
                {
                    enumerableType = interface_;
                }
            }
            if (enumerableType.IsGenericType && enumerableType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>))
            {
                return enumerableType.GetGenericArguments()[0];
            }

            return null;
        }

        /// <summary>
        /// The first ICollection&lt;T&gt; found is cleared by invoking Clear through that
        /// interface, and the method stops there. Types without it fall back to IList.Clear, and
        /// any other type is left untouched without an error.
        /// </summary>
        static void TryClear(Type type, object instance)
        {
            foreach (var interface_ in type.GetInterfaces())
            {
                if (interface_.IsGenericType && interface_.GetGenericTypeDefinition() == typeof(System.Collections.Generic.ICollection<>))
                {
                    interface_.InvokeMember(
                                            "Clear",
                                            BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance,
                                            null,
                                            instance,
                                            Array.Empty<object>()
                                           );
                    return;
                }
            }
            if (typeof(System.Collections.IList).IsAssignableFrom(type))
            {
                ((System.Collections.IList) instance).Clear();
            }
        }

        /// <summary>
        /// Returns the element count, or -1 when the count cannot be found. For
        /// ICollection&lt;T&gt; types it prefers the first public parameterless Count property on
        /// the concrete type, and only then calls Count through the interface. Other types fall
        /// back to the non-generic ICollection.Count.
        /// </summary>
        static int TryGetExistingSize(Type type, object instance)
        {
            foreach (var interface_ in type.GetInterfaces())
            {
                if (interface_.IsGenericType && interface_.GetGenericTypeDefinition() == typeof(System.Collections.Generic.ICollection<>))
                {
                    foreach (var property in type.GetProperties())
                    {
                        if (property.Name == "Count" && property.GetIndexParameters().Length == 0)
                        {
                            return (int) property.GetGetMethod().Invoke(instance, Array.Empty<object>());
                        }
                    }
                    return (int) interface_.InvokeMember(
                                                         "Count",
                                                         BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance,
                                                         null,
                                                         instance,
                                                         Array.Empty<object>()
                                                        );
                }
            }
            if (typeof(System.Collections.ICollection).IsAssignableFrom(type))
            {
                return ((System.Collections.ICollection) instance).Count;
            }
            return -1;
        }

        /// <summary>
        /// For ICollection&lt;T&gt; types, returns the first public one-parameter Add on the
        /// concrete type, and otherwise the interface's Add. For IList-only types, it checks
        /// whether some one-parameter Add on the type matches IList.Add's parameter type in its
        /// by-ref form. If one does, it returns the type's first one-parameter Add; if none does,
        /// it returns IList.Add itself. Any other type causes NotSupportedException.
        /// </summary>
        static MethodInfo GetAddMethod(Type type)
        {
            foreach (var interface_ in type.GetInterfaces())
            {
                if (interface_.IsGenericType && interface_.GetGenericTypeDefinition() == typeof(System.Collections.Generic.ICollection<>))
                {
                    foreach (var method in type.GetMethods())
                    {
                        if (method.Name == "Add" && method.GetParameters().Length == 1)
                        {
                            return method;
                        }
                    }
                    return interface_.GetMethod("Add");
                }
            }
            if (typeof(System.Collections.IList).IsAssignableFrom(type))
            {
                var successful = false;
                foreach (var method in type.GetMethods())
                {
                    if (method.Name != "Add" || method.GetParameters().Length != 1)
                    {
                        continue;
                    }
                    var successful2 = false;
                    foreach (var method2 in typeof(System.Collections.IList).GetMethods())
                    {
                        if (method2.Name != "Add")
                        {
                            continue;
                        }
                        // ReSharper disable once PossibleNullReferenceException
                        if (method.GetParameters()[0].ParameterType.MakeByRefType() == method2.GetParameters()[0].ParameterType)
                        {
                            successful2 = true;
                            break;
                        }
                    }
                    if (!successful2)
                    {
                        continue;
                    }
                    successful = true;
                    break;
                }
                if (successful)
                {
                    foreach (var method in type.GetMethods())
                    {
                        if (method.Name == "Add" && method.GetParameters().Length == 1)
                        {
                            return method;
                        }
                    }
                }
                else
                {
                    foreach (var method in typeof(System.Collections.IList).GetMethods())
                    {
                        if (method.Name == "Add")
                        {
                            return method;
                        }
                    }
                }
            }
            throw new NotSupportedException("Collection doesn't implement ICollection<T> or IList");
        }
    }
}
