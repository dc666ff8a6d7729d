using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Ghost
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has consumed 1 ecto charge from their character.
	/// </summary>
	public class ConsumeEctoCharge : IGameEvent
	{
		/// <summary>
		/// Exactly one charge is consumed per event.
		/// </summary>
		public Entity Item;
		public Entity Character;
	}
}
