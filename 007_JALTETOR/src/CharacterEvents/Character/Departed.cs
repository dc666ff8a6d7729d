using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has departed campus.
	/// </summary>
	public class Departed : IGameEvent
	{
		/// <summary>
		/// Only the entity is sent; the instance may no longer be available.
		/// </summary>
		public Entity Character;
	}
}
