using System;
using MessagePack;

namespace CalviZa
{
	/// <summary>
	/// Writes and reads an instance given as object, of the given storage type.
	/// </summary>
	public interface IObjectFormatter
	{
		/// <summary>
		/// True when instances of the type get an ID, so that an object met twice is written once.
		/// </summary>
		bool RequestCycleSupport( Type type );
		bool WillSerialiseOutermostAsArray( Type type );
		void SerialiseObject( object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser );
		Result DeserialiseObject( ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser );
		/// <summary>
		/// Makes the instance that DeserialiseObject then fills. The reader is a peek copy: what it reads
		/// is read again by DeserialiseObject.
		/// </summary>
		object CreateInstance( Type instanceType, Serialiser serialiser, ref MessagePackReader reader );
	}
}
