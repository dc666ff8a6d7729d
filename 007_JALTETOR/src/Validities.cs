using System;

namespace JALTETOR
{
	/// <summary>
	/// The validity checks an interaction has passed.
	/// </summary>
	[Flags]
	public enum Validities
	{
		Template = 1 << 0,
		ExcludeParent = 1 << 1
	}
}
