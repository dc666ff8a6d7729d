/*
 * Class-only attribute holding earlier model types, a version that may be null, and a member
 * selection mode.
 */
using System;

namespace CalviZa
{
	[AttributeUsage( AttributeTargets.Class )]
	public sealed class SerialisedObjectAttribute : Attribute
	{
		public Type[] PreviousModels;
		public int? Version;
		public MemberSerialisation MemberSerialisation;
	}
}
