using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Ghost
{
	/// <summary>
	/// Triggered when a ghost visitor is spawned.
	/// </summary>
	public class Spawned : IGameEvent
	{
		/// <summary>
		/// The ghost visitor instance that has just been spawned.
		/// </summary>
		public VisitorInstance Ghost;
	}
}
