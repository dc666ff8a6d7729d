using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has completed a <see cref="PersonalGoalDefinition"/> or is no longer failing it.
	/// </summary>
	public class PersonalGoalComplete : IGameEvent
	{
		/// <summary>
		/// Also sent when a failing goal recovers, so it does not always mean the goal is finished.
		/// </summary>
		public Entity Character;
		public PersonalGoalDefinition Definition;
	}
}
