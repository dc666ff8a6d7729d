using System;

namespace JALTETOR
{
	/// <summary>
	/// A character's special needs, and the purposes (working out, on class) they are met by.
	/// </summary>
	[Flags]
	public enum SpecialNeedsFlags
	{
		None = 0,
		SModNeeds = 1 << 0,
		WorkingOut = 1 << 1,
		OnClass = 1 << 2
	}
}
