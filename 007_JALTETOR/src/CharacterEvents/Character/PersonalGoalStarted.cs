using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a character has checked for personal goals and found one.
	/// </summary>
	public class PersonalGoalStarted : IGameEvent
	{
		/// <summary>
		/// Sent with no goal attached; listeners look the goal up from the character.
		/// </summary>
		public Entity Character;
	}
}
