using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Event
{
	/// <summary>
	/// Triggered when an <see cref="CampusEventInstance"/> is ended.
	/// </summary>
	public class End : IGameEvent
	{
		/// <summary>
		/// Cancelled separates an event that was called off from one that finished normally.
		/// </summary>
		public CampusEventInstance Event;
		public bool Cancelled;
	}
}
