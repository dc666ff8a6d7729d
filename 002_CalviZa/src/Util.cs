using System;
using CalviZa.Resolvers;

namespace CalviZa
{
	public static class Util
	{
		private static readonly Lazy<Serialiser> _defaultSerialiser = new Lazy<Serialiser>( () => new Serialiser( new SerialisationConfig
		{
			FormatterResolverType = typeof( StandardResolver ),
			SerialiseAttributes = new[] { typeof( SerialisedPropertyAttribute ) },
		} ) );

		/// <summary>
		/// A serialiser on the standard resolver and [SerialisedProperty] members, for reads that are
		/// handed no serialiser.
		/// </summary>
		public static Serialiser DefaultSerialiser => _defaultSerialiser.Value;
	}
}
