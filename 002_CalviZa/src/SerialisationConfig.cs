/*
 * Holds serialisation settings: a formatter resolver type, attribute types for members to save,
 * load only, or ignore, and for types to ignore, plus property, versioning and object ID switches.
 */
using System;

namespace CalviZa
{
	[Serializable]
	public partial class SerialisationConfig
	{
		public Type FormatterResolverType;
		public Type[] SerialiseAttributes;
		public Type[] LoadButDontSaveAttributes;
		public Type[] IgnoreSerialiseAttributes;
		public Type[] IgnoreSerialiseTypeAttributes;
		public MemberSerialisation DefaultMemberSerialisation;
		public bool EnablePropertySerialisation;
		public bool SerialiseNonAutoProperties;
		public bool SerialiseNonPublicSetProperties;
		public bool VersionAllClasses;
		public int VersionForAllUnspecifiedVersionClasses;
		public bool DeserialiseMissingNegativeObjectIDsAsNull;
	}
}
