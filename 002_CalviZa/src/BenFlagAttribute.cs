using System;

namespace CalviZa
{
	/// <summary>
	/// Marks a field for the serialiser; it only carries the mark.
	/// </summary>
	[AttributeUsage( AttributeTargets.Field | AttributeTargets.Property )]
	public sealed class BenFlagAttribute : Attribute
	{
	}
}
