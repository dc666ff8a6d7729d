using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Event
{
	/// <summary>
	/// Triggered when an <see cref="CampusEventInstance"/> is started.
	/// </summary>
	public class Start : IGameEvent
	{
		/// <summary>
		/// The event instance that has just started running.
		/// </summary>
		public CampusEventInstance Event;
	}
}
