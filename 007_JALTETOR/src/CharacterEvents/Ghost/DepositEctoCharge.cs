using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Ghost
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has deposited 1 ecto charge back into their character.
	/// </summary>
	public class DepositEctoCharge : IGameEvent
	{
		/// <summary>
		/// Exactly one charge is deposited back per event, the reverse of ConsumeEctoCharge.
		/// </summary>
		public Entity Item;
		public Entity Character;
	}
}
