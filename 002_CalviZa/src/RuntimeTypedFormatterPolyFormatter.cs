using System;
using MessagePack;

namespace CalviZa
{
	/// <summary>
	/// Gives a runtime-typed formatter the typed api for one type T.
	/// </summary>
	public class RuntimeTypedFormatterPolyFormatter<T, TFormatter> : ITypedFormatter<T>, IRuntimeTypedFormatter
		where TFormatter : IRuntimeTypedFormatter
	{
		private readonly IRuntimeTypedFormatter _formatter;

		/// <summary>
		/// Every call on this wrapper is passed on to the formatter given here.
		/// </summary>
		public RuntimeTypedFormatterPolyFormatter( IRuntimeTypedFormatter formatter )
		{
			_formatter = formatter;
		}

		public bool CanFormat( Type type ) => _formatter.CanFormat( type );
		public bool RequestCycleSupport( Type type ) => _formatter.RequestCycleSupport( type );
		public bool WillSerialiseOutermostAsArray( Type type ) => _formatter.WillSerialiseOutermostAsArray( type );

		public void SerialiseObject( object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser )
			=> _formatter.SerialiseObject( instance, instanceType, ref writer, serialiser );

		public Result DeserialiseObject( ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser )
			=> _formatter.DeserialiseObject( ref instance, instanceType, ref reader, serialiser );

		public object CreateInstance( Type instanceType, Serialiser serialiser, ref MessagePackReader reader )
			=> _formatter.CreateInstance( instanceType, serialiser, ref reader );

		public void Serialise( T instance, ref MessagePackWriter writer, Serialiser serialiser )
			=> _formatter.SerialiseObject( instance, typeof(T), ref writer, serialiser );

		public Result Deserialise( ref T instance, ref MessagePackReader reader, Serialiser serialiser )
		{
			// Boxed so the wrapped formatter can replace the value. For a value type T the box is
			// a copy, so the result is read back from boxed.
			object boxed = instance;
			var result = _formatter.DeserialiseObject( ref boxed, typeof(T), ref reader, serialiser );
			// The value is copied back even when result has failed.
			instance = (T) boxed;
			return result;
		}
	}
}
