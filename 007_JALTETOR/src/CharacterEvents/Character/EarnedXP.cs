using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a character has earned XP.
	/// </summary>
	public class EarnedXP : IGameEventPooled, IGameEvent
	{
		/// <summary>
		/// Pooled: the object may be reused, so listeners should copy Amount rather than keep it.
		/// </summary>
		public CharacterInstance Character;
		public float Amount;
		public Value Source;
	}
}
