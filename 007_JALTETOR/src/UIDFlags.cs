using System;

namespace JALTETOR
{
	/// <summary>
	/// Flags of an interaction's identity; with ExcludeParent the interaction's own entity is ignored
	/// by searches.
	/// </summary>
	[Flags]
	public enum UIDFlags
	{
		ExcludeParent = 1 << 0
	}
}
