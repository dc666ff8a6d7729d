using System.Collections.Generic;

namespace JALTETOR;

public class StaffContext
{
	/// <summary>
	/// A set, so adding the same trait id twice keeps one entry.
	/// </summary>
	public readonly HashSet<int> TraitSet = new HashSet<int>();
}
