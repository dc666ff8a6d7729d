using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has had a pastoral issue cured.
	/// </summary>
	public class PastoralIssueCured : IGameEvent
	{
		/// <summary>
		/// Staff is the staff member who cured the issue.
		/// </summary>
		public Entity Character;
		public StaffInstance Staff;
		public CharacterStatusEffectDefinitionPastoralCare Issue;
	}
}
