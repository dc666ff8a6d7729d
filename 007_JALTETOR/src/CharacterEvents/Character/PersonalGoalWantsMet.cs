using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has obtained an item that one of their personal goals requires.
	/// </summary>
	public class PersonalGoalWantsMet : IGameEvent
	{
		/// <summary>
		/// Sent for one required item; it can be raised several times per goal.
		/// </summary>
		public Entity Character;
		public PersonalGoalDefinition Definition;
	}
}
