using System;
using System.Buffers;
using CalviZa;
using CalviZa.Aot;
using CalviZa.Formatters;
using MessagePack;
using Unity.Collections;
using Xunit;

namespace Security.Tests.CalviZaSerialiser
{
    public class AotSupportTests
    {
        private static Serialiser NewSerialiser() => new Serialiser(new SerialisationConfig
        {
            FormatterResolverType = typeof(global::CalviZa.Resolvers.StandardResolver),
            SerialiseAttributes = new[] { typeof(SerialisedPropertyAttribute) },
        });

        [Fact]
        public void OptionalUnboxWritesIntoTheObjectSlot()
        {
            object slot = null;
            Unsafe.OptionalUnbox<int>(ref slot) = 42;
            Assert.Equal(42, slot);

            object boxed = 5;
            Unsafe.OptionalUnbox<int>(ref boxed) += 1;
            Assert.Equal(6, boxed);

            object reference = null;
            Unsafe.OptionalUnbox<string>(ref reference) = "campus";
            Assert.Equal("campus", reference);
        }

        [Fact]
        public void TypeHeaderRoundTripsAndAnUnknownTypeFails()
        {
            var serialiser = NewSerialiser();
            var buffer = new ArrayBufferWriter<byte>();
            var writer = new MessagePackWriter(buffer);
            // The shape the generated formatters write: a one-entry map whose "$t" key holds the type.
            writer.WriteMapHeader(1);
            writer.WriteString("$t");
            serialiser.WriteTypeHeader(typeof(Uri), ref writer);
            writer.WriteMapHeader(1);
            writer.WriteString("$t");
            writer.Write("No.Such.Type");
            writer.Flush();

            var reader = new MessagePackReader(buffer.WrittenMemory);
            var header = serialiser.ReadTypeHeader(2, ref reader);
            Assert.True(header.result.FormatSuccessful());
            Assert.Equal(typeof(Uri), header.typeHeader);

            var missing = serialiser.ReadTypeHeader(2, ref reader);
            Assert.True(missing.result.Failed);
            Assert.True(reader.End);
        }

        [Fact]
        public void NativeArrayRoundTripsThroughItsFormatter()
        {
            var serialiser = NewSerialiser();
            var formatter = new NativeArrayFormatter<float>();
            var source = new NativeArray<float>(new[] { 1.5f, -2f, 0.25f }, Allocator.Persistent);
            var buffer = new ArrayBufferWriter<byte>();
            var writer = new MessagePackWriter(buffer);
            formatter.Serialise(source, ref writer, serialiser);
            writer.Flush();

            var reader = new MessagePackReader(buffer.WrittenMemory);
            NativeArray<float> copy = default;
            var result = formatter.Deserialise(ref copy, ref reader, serialiser);
            Assert.False(result.Failed, result.ToString());
            Assert.Equal(source.ToArray(), copy.ToArray());
        }
    }
}
