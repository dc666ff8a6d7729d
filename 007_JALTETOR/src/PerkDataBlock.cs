using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// A perk with the changes it makes, as a reward shows it.
	/// </summary>
	public class PerkDataBlock
	{
		public PerkDefinition PerkDefinition;
		public readonly List<PerkModifier> Modifiers = new List<PerkModifier>();

		public void AddModifiersToPerkDataBlock(IEnumerable<PerkModifier> modifiers)
		{
			if (modifiers != null)
				Modifiers.AddRange(modifiers);
		}
	}
}
