using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CalviZa.Internal;
using CalviZa.Reflection;
using MessagePack;

namespace CalviZa;

/// <summary>
/// An instance whose type is not the storage type, or that takes part in reference tracking, is
/// written after a metadata extension: one byte of InstanceSerialisedMetadataFlags, then the ID,
/// the type name and the version that the flags name, then the body. A reference to an instance
/// already written holds only its ID.
/// </summary>
public partial class Serialiser
{
    private const sbyte MetadataExtensionTypeCode = 42;

    public Serialiser(SerialisationConfig config, IFormatterResolver formatterResolver = null)
    {
        Config = config;
        FormatterResolver = formatterResolver ?? (IFormatterResolver)Activator.CreateInstance(config.FormatterResolverType);
        _references = new CyclicReferenceManager();
    }

    private void InternalSerialise_2_Inheritance<T>(T instance, Type type, ITypedFormatter<T> typedFormatter,
        ref MessagePackWriter writer, bool forceId, int version)
    {
        InternalSerialise_2_InheritanceObject(instance, type, typeof(T), typedFormatter, ref writer, forceId, version);
    }

    /// <summary>
    /// Writes the metadata and then the body with the formatter of the runtime type. A version below
    /// zero takes the class's own version, if it has one.
    /// </summary>
    private void InternalSerialise_2_InheritanceObject(object instance, Type type, Type storageType,
        IObjectFormatter storageFormatter, ref MessagePackWriter writer, bool forceId, int version)
    {
        var formatter = type == storageType ? storageFormatter : FormatterResolver.GetObjectFormatter(type);
        var flags = InstanceSerialisedMetadataFlags.None;
        var id = 0;
        var tracked = !type.IsValueType && (forceId || formatter.RequestCycleSupport(type));
        if (tracked && (_references.TryGetExternalId(instance, out id) || !_references.IsReference(instance, out id)))
        {
            WriteMetadataFlags(InstanceSerialisedMetadataFlags.Reference, ref writer);
            writer.Write(id);
            return;
        }
        if (tracked) flags |= InstanceSerialisedMetadataFlags.ID;
        if (type != storageType) flags |= InstanceSerialisedMetadataFlags.Type;
        if (version < 0) version = GetVersion(type);
        if (version >= 0) flags |= InstanceSerialisedMetadataFlags.Version;

        WriteMetadataFlags(flags, ref writer);
        if ((flags & InstanceSerialisedMetadataFlags.ID) != 0) writer.Write(id);
        if ((flags & InstanceSerialisedMetadataFlags.Type) != 0) writer.Write(type.AssemblyQualifiedName);
        if ((flags & InstanceSerialisedMetadataFlags.Version) != 0) writer.Write(version);
        formatter.SerialiseObject(instance, type, ref writer, this);
    }

    private static void WriteMetadataFlags(InstanceSerialisedMetadataFlags flags, ref MessagePackWriter writer)
    {
        writer.WriteExtensionFormatHeader(new ExtensionHeader(MetadataExtensionTypeCode, 1));
        var span = writer.GetSpan(1);
        span[0] = (byte)flags;
        writer.Advance(1);
    }

    private static bool IsMetadata(ref MessagePackReader reader)
    {
        if (reader.NextMessagePackType != MessagePackType.Extension) return false;
        var peek = reader.CreatePeekReader();
        return peek.ReadExtensionFormatHeader().TypeCode == MetadataExtensionTypeCode;
    }

    /// <summary>
    /// The class's [SerialisedObject] Version, else the config's version for all classes when it
    /// versions them, else -1 for none.
    /// </summary>
    private int GetVersion(Type type)
    {
        var version = type.GetCustomAttribute<SerialisedObjectAttribute>(true)?.Version;
        if (version.HasValue) return version.Value;
        return Config.VersionAllClasses && type.IsClass && type.IsDefined(typeof(SerialisedObjectAttribute), true)
            ? Config.VersionForAllUnspecifiedVersionClasses
            : -1;
    }

    /// <summary>
    /// Writes instance as a value of storageType. Metadata is written when the instance's type is
    /// not the storage type, when its formatter asks for cycle support, or when the class is
    /// versioned.
    /// </summary>
    public void Serialise(Type storageType, object instance, ref MessagePackWriter writer)
    {
        if (instance == null)
        {
            writer.WriteNil();
            return;
        }

        var type = instance.GetType();
        var formatter = FormatterResolver.GetObjectFormatter(storageType);
        if (type != storageType || (!type.IsValueType && formatter.RequestCycleSupport(type)) || GetVersion(type) >= 0)
        {
            InternalSerialise_2_InheritanceObject(instance, type, storageType, formatter, ref writer, false, -1);
        }
        else
        {
            formatter.SerialiseObject(instance, storageType, ref writer, this);
        }
    }

    public void Write<T>(T instance, ref MessagePackWriter writer) => Serialise(typeof(T), instance, ref writer);

    public Result Read<T>(ref T instance, ref MessagePackReader reader)
    {
        object boxed = instance;
        var result = Deserialise(typeof(T), ref boxed, ref reader);
        if (!result.Failed) instance = (T)boxed;
        return result;
    }

    public Result Deserialise<T>(ref T instance, ref MessagePackReader reader)
    {
        _references.Enter();
        try
        {
            if (reader.NextMessagePackType == MessagePackType.Nil || IsMetadata(ref reader))
            {
                return Read(ref instance, ref reader);
            }

            var typedFormatter = FormatterResolver.GetTypedFormatter<T>();
            if (instance == null)
            {
                var peek = reader.CreatePeekReader();
                instance = (T)typedFormatter.CreateInstance(typeof(T), this, ref peek);
            }
            return typedFormatter.Deserialise(ref instance, ref reader, this);
        }
        finally
        {
            _references.Exit();
        }
    }

    /// <summary>
    /// Reads a value of storageType into instance. An existing instance of the stored type is filled
    /// in place; otherwise the formatter creates one first.
    /// </summary>
    public Result Deserialise(Type storageType, ref object instance, ref MessagePackReader reader)
    {
        if (reader.TryReadNil())
        {
            instance = null;
            return Result.Success;
        }

        var type = storageType;
        var id = 0;
        if (IsMetadata(ref reader))
        {
            var flags = (InstanceSerialisedMetadataFlags)reader.ReadRaw(reader.ReadExtensionFormatHeader().Length).FirstSpan[0];
            if ((flags & InstanceSerialisedMetadataFlags.Reference) != 0)
            {
                return GetReferenceObject(reader.ReadInt32(), out instance);
            }
            if ((flags & InstanceSerialisedMetadataFlags.ID) != 0) id = reader.ReadInt32();
            if ((flags & InstanceSerialisedMetadataFlags.Type) != 0)
            {
                type = ResolveType(reader.ReadString());
                if (type == null) return Result.Error($"Stored type of {storageType} cannot be found.");
            }
            if ((flags & InstanceSerialisedMetadataFlags.Version) != 0) reader.ReadInt32();
        }

        var formatter = FormatterResolver.GetObjectFormatter(type);
        if (instance == null || instance.GetType() != type)
        {
            var peek = reader.CreatePeekReader();
            instance = formatter.CreateInstance(type, this, ref peek);
        }
        var marked = id != 0 && instance != null;
        if (marked) _references.MarkSerialised(instance, id);

        var result = formatter.DeserialiseObject(ref instance, type, ref reader, this);
        if (id != 0 && !marked && instance != null) _references.MarkSerialised(instance, id);
        return result;
    }

    private Result GetReferenceObject(int id, out object instance)
    {
        try
        {
            instance = _references.GetReferenceObject(id, Config);
        }
        catch (ArgumentException) when (id < 0 && Config.DeserialiseMissingNegativeObjectIDsAsNull)
        {
            instance = null;
        }
        catch (ArgumentException e)
        {
            instance = null;
            return Result.Failure(e);
        }
        return Result.Success;
    }

    /// <summary>
    /// Finds a type by assembly-qualified or full name in every loaded assembly.
    /// </summary>
    public static Type ResolveType(string name)
    {
        return Type.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies()
            .Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
    }

    /// <summary>
    /// Creates an instance of type from what the reader holds, without moving it.
    /// </summary>
    public object CreateInstance(Type type, ref MessagePackReader reader)
    {
        var peek = reader.CreatePeekReader();
        if (peek.TryReadNil()) return null;
        return FormatterResolver.GetObjectFormatter(type).CreateInstance(type, this, ref peek);
    }

    public object Construct(Type type)
    {
        return type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : MetaTypeCache.Get(Config, type).CreateInstance();
    }

    /// <summary>
    /// Arrays get the size as their length; collections with a capacity constructor get it as
    /// their capacity.
    /// </summary>
    public object Construct(Type type, int size)
    {
        if (type.IsArray) return Array.CreateInstance(type.GetElementType(), size);
        return type.GetConstructor(new[] { typeof(int) }) != null ? Activator.CreateInstance(type, size) : Construct(type);
    }

    public void SerialiseInternal(Type storageType, object instance, ref MessagePackWriter writer)
    {
        Serialise(storageType, instance, ref writer);
    }

    /// <summary>
    /// Reads a value of storageType into instance; member names the field or type it is read for.
    /// </summary>
    public Result DeserialiseInternal(MemberInfo member, ref object instance, Type storageType, ref MessagePackReader reader)
    {
        return Deserialise(storageType, ref instance, ref reader);
    }

    /// <summary>
    /// Writes the members of an instance of type that its MetaType serialises, as a map from
    /// serialised name to value.
    /// </summary>
    public void SerialiseMaster(Type type, object instance, ref MessagePackWriter writer)
    {
        (instance as ISerialisationCallbacks)?.OnBeforeSerialiseInstance();
        var properties = MetaTypeCache.Get(Config, type).SerialiseProperties;
        writer.WriteMapHeader(properties.Count);
        foreach (var property in properties)
        {
            writer.Write(property.SerialisedName);
            Serialise(property.MemberType, property.GetValue(instance), ref writer);
        }
        (instance as ISerialisationCallbacks)?.OnAfterSerialiseInstance();
    }

    /// <summary>
    /// Reads a map written by SerialiseMaster into instance, constructing one if it is null. Names
    /// that no member reads, under its name or a former one, are skipped.
    /// </summary>
    public Result DeserialiseMaster(Type type, out object result, ref object instance, ref MessagePackReader reader)
    {
        var target = instance ?? Construct(type);
        result = target;
        var properties = MetaTypeCache.Get(Config, type).DeserialisePropertiesBySerialisedName;
        var count = reader.ReadMapHeader();
        for (var i = 0; i < count; i++)
        {
            if (!properties.TryGetValue(reader.ReadString(), out var property))
            {
                reader.Skip();
                continue;
            }
            var value = property.GetValue(target);
            var memberResult = Deserialise(property.MemberType, ref value, ref reader);
            if (memberResult.Failed) return memberResult;
            property.SetValue(target, value);
        }
        (target as ISerialisationCallbacks)?.OnAfterDeserialiseInstance();
        return Result.Success;
    }

    /// <summary>
    /// Closes one reference scope; the outermost one forgets the ids of the pass.
    /// </summary>
    public void EndCyclicReference()
    {
        _references.Exit();
    }
}
