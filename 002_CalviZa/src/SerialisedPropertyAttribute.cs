/*
 * Attribute for properties and fields that carries a name string.
 */
using System;

namespace CalviZa
{
	[AttributeUsage( AttributeTargets.Property | AttributeTargets.Field )]
	public sealed class SerialisedPropertyAttribute : Attribute
	{
		public string Name;
	}
}
