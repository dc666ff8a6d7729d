using System;
using CalviZa.Aot;
using MessagePack;

namespace CalviZa;

/// <summary>
/// The calls that generated (AOT) formatters make on the serialiser.
/// </summary>
public partial class Serialiser
{
    /// <summary>
    /// The types that generated formatters registered as known with this serialiser.
    /// </summary>
    public AotKnownTypes AotInfo { get; } = new AotKnownTypes();

    /// <summary>
    /// Writes a member value as T. The member's name and key label the call site only; they are not
    /// written.
    /// </summary>
    public void Serialise<T>(T instance, ref MessagePackWriter writer, string memberName, int memberKey)
    {
        Serialise(instance, ref writer);
    }

    public bool TryDeserialise<T>(ref T instance, ref MessagePackReader reader)
    {
        return !Deserialise(ref instance, ref reader).Failed;
    }

    /// <summary>
    /// Writes the runtime type of a value ahead of its body, by assembly-qualified name.
    /// </summary>
    public void WriteTypeHeader(Type type, ref MessagePackWriter writer)
    {
        writer.Write(type.AssemblyQualifiedName);
    }

    /// <summary>
    /// Reads a type header written by WriteTypeHeader. formatOffset is the number of entries ahead of
    /// it (the one-entry map header and its key) that are passed over first.
    /// </summary>
    public (Result result, Type typeHeader) ReadTypeHeader(int formatOffset, ref MessagePackReader reader)
    {
        for (var i = 0; i < formatOffset; i++)
        {
            if (reader.NextMessagePackType == MessagePackType.Map) reader.ReadMapHeader();
            else reader.Skip();
        }
        var type = ResolveType(reader.ReadString());
        return (type == null ? Result.Error("Stored type cannot be found.") : Result.Success, type);
    }

    /// <summary>
    /// Finds the formatter for type; with fallThrough, the formatter of its nearest base type that has one.
    /// </summary>
    public bool TryGetFormatter(Type type, bool fallThrough, out IObjectFormatter formatter)
    {
        formatter = null;
        for (var current = type; current != null && formatter == null; current = fallThrough ? current.BaseType : null)
        {
            try
            {
                formatter = FormatterResolver.GetObjectFormatter(current);
            }
            catch (Exception)
            {
                // A resolver that knows no formatter for the type may throw instead of returning null.
            }
        }
        return formatter != null;
    }
}
