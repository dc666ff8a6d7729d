using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has obtained a new medical issue.
	/// </summary>
	public class MedicalIssueAcquired : IGameEvent
	{
		/// <summary>
		/// Issue is the medical-care status effect definition the character has gained.
		/// </summary>
		public Entity Character;
		public CharacterStatusEffectDefinitionMedicalCare Issue;
	}
}
