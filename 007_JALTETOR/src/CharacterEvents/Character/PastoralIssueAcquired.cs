using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has obtained a new pastoral issue.
	/// </summary>
	public class PastoralIssueAcquired : IGameEvent
	{
		/// <summary>
		/// Issue is the pastoral-care status effect definition the character has gained.
		/// </summary>
		public Entity Character;
		public CharacterStatusEffectDefinitionPastoralCare Issue;
	}
}
