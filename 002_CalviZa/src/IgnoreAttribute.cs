using System;

namespace CalviZa
{
	/// <summary>
	/// A member that is neither written nor read, whatever the config says.
	/// </summary>
	[AttributeUsage( AttributeTargets.Field | AttributeTargets.Property )]
	public sealed class IgnoreAttribute : Attribute
	{
	}
}
