using System;
using MessagePack;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Written as a 64-bit integer.
    /// </summary>
    public sealed class IntPtrFormatter : ValueTypedFormatter<IntPtr>
    {
        public static readonly IntPtrFormatter Instance = new IntPtrFormatter();

        /// <summary>
        /// Always 64-bit; reading a value over 32 bits in a 32-bit process throws overflow in new
        /// IntPtr.
        /// </summary>
        public override void Serialise(IntPtr instance, ref MessagePackWriter writer, Serialiser serialiser) => writer.Write((long)instance);
        protected override IntPtr Read(ref MessagePackReader reader, Serialiser serialiser) => new IntPtr(reader.ReadInt64());
    }
}
