using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a character's instance is destroyed.
	/// </summary>
	public class Destroyed : IGameEvent
	{
		/// <summary>
		/// The character instance that is being destroyed.
		/// </summary>
		public CharacterInstance Character;
	}
}
