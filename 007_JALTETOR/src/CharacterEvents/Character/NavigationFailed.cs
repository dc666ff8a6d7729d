using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a character has failed to navigate to a target room.
	/// </summary>
	public class NavigationFailed : IGameEvent
	{
		/// <summary>
		/// Item is the target entity the character could not reach.
		/// </summary>
		public Entity Character;
		public Entity Item;
	}
}
