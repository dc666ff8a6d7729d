using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Invader
{
	/// <summary>
	/// Triggered when an <see cref="InvaderSignature"/> character has been removed with teaching.
	/// </summary>
	public class Evicted : IGameEvent
	{
		/// <summary>
		/// Staff is the staff member whose teaching removed the invader.
		/// </summary>
		public Entity Staff;
		public Entity Invader;
	}
}
