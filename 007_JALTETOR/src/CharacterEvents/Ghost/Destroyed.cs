using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Ghost
{
	/// <summary>
	/// Triggered when a ghost visitor's instance is destroyed.
	/// </summary>
	public class Destroyed : IGameEvent
	{
		/// <summary>
		/// The ghost visitor instance that is being destroyed.
		/// </summary>
		public VisitorInstance Ghost;
	}
}
