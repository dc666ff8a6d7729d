using System;
using MessagePack;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// Formats any object by its members: the members that the type's MetaType serialises, as a map
    /// from serialised name to value (Serialiser.SerialiseMaster).
    /// </summary>
    public partial class ReflectedRuntimeTypedFormatter : IRuntimeTypedFormatter<object, ReflectedRuntimeTypedFormatter>
    {
        bool IRuntimeTypedFormatter.CanFormat(Type type) => CanFormat(type) || type.IsDefined(typeof(SerialisedObjectAttribute), true);
        bool IObjectFormatter.RequestCycleSupport(Type type) => RequestCycleSupport(type) || CycleSupportDefaults.Sets[type];
        bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

        object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
            => serialiser.Construct(storageType);

        void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
        {
            serialiser.SerialiseMaster(storageType, instance, ref writer);
        }

        Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
        {
            return serialiser.DeserialiseMaster(storageType, out instance, ref instance, ref reader);
        }

        /// <summary>
        /// The type whose members are written for an instance of the given type: the type itself,
        /// or object when none is known.
        /// </summary>
        private static Type GetFormatter(Type type) => type ?? typeof(object);
    }
}
