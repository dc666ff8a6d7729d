using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has failed a <see cref="PersonalGoalDefinition"/>.
	/// </summary>
	public class PersonalGoalFailed : IGameEvent
	{
		/// <summary>
		/// Failure can later be reversed; PersonalGoalComplete is then sent.
		/// </summary>
		public Entity Character;
		public PersonalGoalDefinition Definition;
	}
}
