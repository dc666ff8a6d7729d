using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CalviZa.Reflection;
using MessagePack;

namespace CalviZa
{
	public partial class SerialisationConfig
	{
		/// <summary>
		/// Only public fields and properties are taken when set.
		/// </summary>
		public bool OnlyPublicInstanceProperties;
		/// <summary>
		/// Keeps members marked obsolete by an annotation.
		/// </summary>
		public bool MigrateAnnotations;
		/// <summary>
		/// Objects known outside this data by id, for references that no pass has marked.
		/// </summary>
		[NonSerialized] public Dictionary<int, object> IdObjectMapping;

		public BindingFlags BindingFlags => BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public MetaProperty PropertyFactory( Type reflectedType, MemberInfo member, bool hasAnnotation )
		{
			return new MetaProperty( member, hasAnnotation );
		}

		/// <summary>
		/// [Ignore] and the ignore attributes win; members with a serialise attribute are taken; members with a
		/// load-but-don't-save attribute are only read. Other members follow the class's member
		/// serialisation, or this config's default: opt-out takes them, opt-in doesn't.
		/// </summary>
		internal bool SerialiseOverride( MemberInfo member, MetaType.SerialisationOrDeserialisation direction )
		{
			if( member.IsDefined( typeof(IgnoreAttribute), true ) || HasAny( member, IgnoreSerialiseAttributes ) ) return false;
			if( HasAny( member, SerialiseAttributes ) ) return true;
			if( HasAny( member, LoadButDontSaveAttributes ) ) return direction == MetaType.SerialisationOrDeserialisation.Deserialisation;
			if( member is FieldInfo field && IgnoreSerialiseTypeAttributes != null && IgnoreSerialiseTypeAttributes.Any( a => a != null && field.FieldType.IsDefined( a, true ) ) ) return false;

			var memberSerialisation = member.DeclaringType?.GetCustomAttribute<SerialisedObjectAttribute>( true )?.MemberSerialisation ?? MemberSerialisation.Default;
			if( memberSerialisation == MemberSerialisation.Default ) memberSerialisation = DefaultMemberSerialisation;
			return memberSerialisation == MemberSerialisation.OptOut;
		}

		/// <summary>
		/// Static members are never taken by this config.
		/// </summary>
		internal bool SerialiseStaticProperty( FieldInfo field, MetaType.SerialisationOrDeserialisation direction ) => false;

		private static bool HasAny( MemberInfo member, Type[] attributeTypes )
		{
			return attributeTypes != null && attributeTypes.Any( a => a != null && member.IsDefined( a, true ) );
		}

		public IEnumerable<string> GetErrorMessages()
		{
			if( FormatterResolverType == null || !typeof(IFormatterResolver).IsAssignableFrom( FormatterResolverType ) )
				yield return $"Formatter resolver type '{FormatterResolverType}' is not an {nameof(IFormatterResolver)}.";
			foreach( var (name, types) in new[] { (nameof(SerialiseAttributes), SerialiseAttributes), (nameof(LoadButDontSaveAttributes), LoadButDontSaveAttributes), (nameof(IgnoreSerialiseAttributes), IgnoreSerialiseAttributes), (nameof(IgnoreSerialiseTypeAttributes), IgnoreSerialiseTypeAttributes) } )
				if( types != null && types.Any( t => t == null ) )
					yield return $"{name} holds a type that could not be found.";
		}

		/// <summary>
		/// The options for values that are handed to MessagePack's own formatters.
		/// </summary>
		public MessagePackSerializerOptions ToMessagePackSerializerOptions() => MessagePackSerializerOptions.Standard;
	}
}
