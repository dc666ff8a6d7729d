using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Boss
{
	/// <summary>
	/// Triggered when a boss has had their HP affected.
	/// </summary>
	public class Damaged : IGameEvent
	{
		/// <summary>
		/// The boss is a VisitorInstance; HP changes can be damage or healing.
		/// </summary>
		public VisitorInstance Boss;
	}
}
