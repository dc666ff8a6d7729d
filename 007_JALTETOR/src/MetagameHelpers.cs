using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Helpers for the character data that the metagame's tooltips show.
	/// </summary>
	public static class MetagameHelpers
	{
		/// <summary>
		/// One row per modifier of the character: the status effect it comes from and the trait it
		/// comes from (either may be null). CharacterModifiers holds no modifier entries, so there
		/// are no rows to make.
		/// </summary>
		public static List<(CharacterStatusEffectBaseDefinition, CharacterTraitDefinition)> CreateModifiersFrom(CharacterModifiers modifiers)
		{
			return new List<(CharacterStatusEffectBaseDefinition, CharacterTraitDefinition)>();
		}
	}
}
