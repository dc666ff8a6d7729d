using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has had a medical issue cured.
	/// </summary>
	public class MedicalIssueCured : IGameEvent
	{
		/// <summary>
		/// Staff is the staff member who cured the issue.
		/// </summary>
		public Entity Character;
		public StaffInstance Staff;
		public CharacterStatusEffectDefinitionMedicalCare Issue;
	}
}
