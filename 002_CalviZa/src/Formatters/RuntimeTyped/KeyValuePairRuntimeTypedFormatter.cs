/*
 * Handles constructed KeyValuePair<TKey,TValue> types. It passes deserialisation straight to the
 * IObjectFormatter object path, requests no cycle support and creates no instance itself.
 */
using System;
using System.Reflection;
using CalviZa.Formatters.Primitives;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    public partial class KeyValuePairRuntimeTypedFormatter : IRuntimeTypedFormatter, IObjectFormatter
    {
        private bool CanFormat(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.KeyValuePair<,>);
        }
        private bool RequestCycleSupport(Type type)
        {
            return false;
        }
        private bool RequiresConstruction(Type type)
        {
            return true;
        }
        private Result Deserialise(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            // The call goes through the interface cast so that the explicit IObjectFormatter
            // implementation is the one that runs.
            return ((IObjectFormatter)this).DeserialiseObject(ref instance, storageType, ref reader, serialiser);
        }
        
        public object CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader)
        {
            // Returns null without reading anything from the reader, so no size hint or other data
            // is consumed at this step.
            return null;
        }
    }
}
