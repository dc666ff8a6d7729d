using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Event
{
	/// <summary>
	/// Triggered when an <see cref="CampusEventInstance"/> is being configured to be scheduled.
	/// </summary>
	public class Setup : IGameEvent
	{
		/// <summary>
		/// Only the definition exists at this point, so no instance is carried.
		/// </summary>
		public CampusEventDefinition Definition;
	}
}
