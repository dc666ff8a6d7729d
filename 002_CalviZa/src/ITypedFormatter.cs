/*
 * Declares a formatter for type T that writes an instance through a MessagePack writer and reads
 * into a by-ref instance, returning a Result.
 */
using MessagePack;

namespace CalviZa
{
	public interface ITypedFormatter<T> : ITypedFormatter, IObjectFormatter
	{
		void Serialise( T instance, ref MessagePackWriter writer, Serialiser serialiser );
		Result Deserialise( ref T instance, ref MessagePackReader reader, Serialiser serialiser );
	}
}
