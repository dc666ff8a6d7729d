using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Which traits go well with, or clash with, a trait.
/// </summary>
public class TraitStaffMatch
{
	public readonly Dictionary<int, HashSet<int>> Complementary = new Dictionary<int, HashSet<int>>();

	public readonly Dictionary<int, HashSet<int>> Conflicting = new Dictionary<int, HashSet<int>>();

	public bool IsTraitComplementary(HashSet<int> traitSet, int trait) => Matches(Complementary, traitSet, trait);

	public bool IsTraitConflicting(HashSet<int> traitSet, int trait) => Matches(Conflicting, traitSet, trait);

	private static bool Matches(Dictionary<int, HashSet<int>> table, HashSet<int> traitSet, int trait)
	{
		foreach (int own in traitSet)
		{
			if (table.TryGetValue(own, out HashSet<int> others) && others.Contains(trait))
			{
				return true;
			}
		}
		return false;
	}
}
