using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Invader
{
	/// <summary>
	/// Triggered when an <see cref="InvaderSignature"/> character is being removed with no teaching.
	/// </summary>
	public class Evict : IGameEvent
	{
		/// <summary>
		/// Sent for removal without teaching; compare Evicted, which names the staff member.
		/// </summary>
		public Entity Invader;
	}
}
