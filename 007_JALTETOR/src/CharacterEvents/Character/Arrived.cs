using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has arrived on campus.
	/// </summary>
	public class Arrived : IGameEvent
	{
		/// <summary>
		/// The character instance that has just arrived on campus.
		/// </summary>
		public CharacterInstance Character;
	}
}
