using System;
using System.Buffers;
using System.Collections.Generic;
using CalviZa.Internal;
using MessagePack;
using MessagePack.Formatters;

namespace CalviZa;

public partial class Serialiser
{
    public IFormatterResolver FormatterResolver;

    private readonly CyclicReferenceManager _references;

    public SerialisationConfig Config;

    private readonly ArrayBufferWriter _arrayBufferWriter = new();

    /// <summary>
    /// Both reference capacities are set to the same expected instance count.
    /// </summary>
    public void WarmUp(int expectedNumInstances)
    {
        _references.WarmUp(expectedNumInstances);
    }
    
    public void WarmUpForType<T>(byte[] scratchBytes) => WarmUpForType(typeof(T), scratchBytes);
    /// <summary>
    /// Round-trips a new instance so formatter lookup and first-use work happen here.
    /// Activator.CreateInstance needs a public parameterless constructor and throws without one.
    /// </summary>
    public void WarmUpForType(Type type, byte[] scratchBytes)
    {
        var formatter = FormatterResolver.GetObjectFormatter(type);
        if (formatter != null)
        {
            var instance = Activator.CreateInstance(type);
            // T is object here, so any type other than object itself takes the inheritance path. A
            // grown buffer replaces only this local reference and does not reach the caller.
            Serialise(instance, ref scratchBytes, out _);
            Deserialise(ref instance, scratchBytes);
        }
        else
        {
            Log.Warning($"Warming up formatter for {type} failed as it appears to be an unimplemented or " +
                           "polyformatted (runtime typed or object) type.");
        }
    }
    
    public void SetIDObjectMapping(Dictionary<int, object> idObjectMapping, Dictionary<object, int> objectIdMapping)
    {
        _references.SetIDObjectMapping(idObjectMapping, objectIdMapping);
    }
    /// <summary>
    /// This requires that scratchBytes has a length of at least five as it writes directly bypassing MessagePack.
    /// Will throw an exception otherwise!
    /// </summary>
    public void Serialise<T>(T instance, ref byte[] bytes, out int bytesWritten)
    {
        if (bytes.Length < 5) throw new Exception("Bytes needs to be at least size five.");
        
        // Writing starts at offset zero of the caller's array.
        _arrayBufferWriter.Reset(bytes);

        var writer = new MessagePackWriter(_arrayBufferWriter);

        // One pass: ids handed out here are forgotten when it ends.
        _references.Enter();
        try
        {
            Serialise(instance, ref writer);
            writer.Flush();
        }
        finally
        {
            _references.Exit();
        }

        // If the writer had to grow, bytes now refers to the larger array, so callers must keep
        // the returned reference.
        _arrayBufferWriter.GetBytesWritten(out bytes, out bytesWritten);
    }
    /// <summary>
    /// The formatter is chosen from the declared storage type. The runtime type is passed alongside
    /// so that inheritance data can be written.
    /// </summary>
    public void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer)
    {
        if (instance == null)
        {
            writer.WriteNil();
            return;
        }
        
        InternalSerialise_2_InheritanceObject(
            instance, instance.GetType(), storageType, FormatterResolver.GetObjectFormatter(storageType),
            ref writer, false, -1
        );
    }
    public void Serialise<T>(T instance, ref MessagePackWriter writer)
    {
        if (instance == null)
        {
            writer.WriteNil();
            return;
        }

        var type = instance.GetType();
        // The formatter always comes from T, even when the runtime type differs.
        var typedFormatter = FormatterResolver.GetTypedFormatter<T>();
        // Is the instance's type the same as the formatter's type? If not, we will be serialising inheritance
        // information (check IFormatterResolver for more information).
        if (type != typeof(T))
        {
            InternalSerialise_2_Inheritance(instance, type, typedFormatter, ref writer, false, -1);
        }
        // Else if the types match, we can just serialise away without having to store the ID or type.
        else
        {
            typedFormatter.Serialise(instance, ref writer, this);
        }
    }

    public Result Deserialise<T>(ref T instance, byte[] bytes)
    {
        var reader = new MessagePackReader(bytes);
        
        return Deserialise(ref instance, ref reader);
    }

    [System.Flags]
    private enum InstanceSerialisedMetadataFlags : byte
    {
        /// <summary>
        /// Each value is a single bit, so several can be combined in one byte.
        /// </summary>
        None = 0, Reference = 0b000_0001, ID = 0b000_0010, Type = 0b000_0100, Version = 0b000_1000
    }
    
    /// <summary>
    /// An IBufferWriter over a caller-supplied array. _written counts the committed bytes from
    /// index 0.
    /// </summary>
    private class ArrayBufferWriter : IBufferWriter<byte>
    {
        private byte[] _bytes;
        private int _written;

        private const int ArrayMaxSize = 0x7FFFFFC7;
        private const int MinimumBufferSize = 256;

        public void Reset(byte[] initialBytes)
        {
            _written = 0;
            _bytes = initialBytes;
        }

        public void Advance(int count)
        {
            _written += count;
        }

        public Memory<byte> GetMemory(int sizeHint = 0)
        {
            EnsureCapacity(sizeHint);
            return new Memory<byte>(_bytes, _written, _bytes.Length - _written);
        }

        public Span<byte> GetSpan(int sizeHint = 0)
        {
            EnsureCapacity(sizeHint);
            return new Span<byte>(_bytes, _written, _bytes.Length - _written);
        }

        public void GetBytesWritten(out byte[] bytes, out int bytesWritten)
        {
            bytes = _bytes;
            bytesWritten = _written;
        }

        private void EnsureCapacity(int increase)
        {
            // A non-positive hint still asks for at least 256 bytes.
            if (increase <= 0) increase = MinimumBufferSize;
            // An array with room for the hint is kept; otherwise it grows by at least its own
            // length, so a large write needs few copies.
            if (increase <= _bytes.Length - _written) return;
            increase = Math.Max(increase, _bytes.Length);
            // For example, a 5-byte array with hint 0 grows to 5 + 256 = 261. If the sum overflows
            // int and turns negative, the size is capped at ArrayMaxSize.
            var nextSize = _bytes.Length + increase < 0
                ? ArrayMaxSize
                : Math.Max(MinimumBufferSize, _bytes.Length + increase);
            FastResize(ref _bytes, nextSize);
        }

        /// <summary>
        /// Copies min(newSize, length) bytes, so a smaller newSize truncates the data.
        /// </summary>
        private static void FastResize(ref byte[] array, int newSize)
        {
            var temp = new byte[newSize];
            var copyLength = Math.Min(newSize, array.Length);
            Buffer.BlockCopy(array, 0, temp, 0, copyLength);
            array = temp;
        }
    }
}
