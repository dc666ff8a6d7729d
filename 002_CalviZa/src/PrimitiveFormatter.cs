namespace CalviZa
{
	/// <summary>
	/// Writes and reads a primitive member inline, through the resolver's formatter for its type.
	/// </summary>
	public sealed class PrimitiveFormatter
	{
		public static readonly PrimitiveFormatter Instance = new PrimitiveFormatter();

		public void Serialise<T>( T value, ref MessagePack.MessagePackWriter writer, Serialiser serialiser )
		{
			serialiser.FormatterResolver.GetTypedFormatter<T>().Serialise( value, ref writer, serialiser );
		}

		public Result Deserialise<T>( out T value, ref MessagePack.MessagePackReader reader, Serialiser serialiser )
		{
			value = default;
			return serialiser.FormatterResolver.GetTypedFormatter<T>().Deserialise( ref value, ref reader, serialiser );
		}
	}
}
