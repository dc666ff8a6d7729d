using System;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// A weak reference is written as its target, stored as object.
    /// </summary>
    public partial class WeakReferenceRuntimeTypedFormatter : IRuntimeTypedFormatter<WeakReference, WeakReferenceRuntimeTypedFormatter>
    {
        bool IRuntimeTypedFormatter.CanFormat(Type type) => CanFormat(type);
        bool IObjectFormatter.RequestCycleSupport(Type type) => RequestCycleSupport(type);
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => CreateInstance(storageType, serialiser, ref reader);

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            // The target is written under object, not under a concrete type. A target that has
            // already been collected is null and is written as null.
            serialiser.Serialise(typeof(object), ((WeakReference) instance).Target, ref writer);
        }

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            object target = null;
            var result = serialiser.Deserialise(typeof(object), ref target, ref reader);
            // On failure the existing reference keeps its old target.
            if (result.Failed) return result;
            ((WeakReference) instance).Target = target;
            return Result.Success;
        }
    }
}
