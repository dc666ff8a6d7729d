using System;
using MessagePack;

namespace CalviZa
{
	public static class FormatterResolverExtensions
	{
		/// <summary>
		/// The resolver's formatter for T; throws when it has none.
		/// </summary>
		public static ITypedFormatter<T> GetFormatterWithVerify<T>( this IFormatterResolver resolver )
		{
			return resolver.GetTypedFormatter<T>() ?? throw new InvalidOperationException( $"No formatter for type {typeof( T )}." );
		}

		/// <summary>
		/// The resolver's formatter for type; throws when it has none.
		/// </summary>
		public static IObjectFormatter GetFormatterWithVerify( this IFormatterResolver resolver, Type type )
		{
			return resolver.GetObjectFormatter( type ) ?? throw new InvalidOperationException( $"No formatter for type {type}." );
		}

		public static void Serialise( this IObjectFormatter formatter, ref object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser )
		{
			formatter.SerialiseObject( instance, instanceType, ref writer, serialiser );
		}
	}
}
