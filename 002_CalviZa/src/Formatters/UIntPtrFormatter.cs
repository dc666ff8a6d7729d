using System;
using MessagePack;

namespace CalviZa.Formatters
{
    /// <summary>
    /// Written as an unsigned 64-bit integer.
    /// </summary>
    public sealed class UIntPtrFormatter : ValueTypedFormatter<UIntPtr>
    {
        public static readonly UIntPtrFormatter Instance = new UIntPtrFormatter();

        /// <summary>
        /// Widened to ulong so the stored form does not depend on the pointer width.
        /// </summary>
        public override void Serialise(UIntPtr instance, ref MessagePackWriter writer, Serialiser serialiser) => writer.Write((ulong)instance);
        /// <summary>
        /// ExpectedType keeps the default, Integer. In a 32-bit process, new UIntPtr throws
        /// OverflowException for a value above uint.MaxValue.
        /// </summary>
        protected override UIntPtr Read(ref MessagePackReader reader, Serialiser serialiser) => new UIntPtr(reader.ReadUInt64());
    }
}
