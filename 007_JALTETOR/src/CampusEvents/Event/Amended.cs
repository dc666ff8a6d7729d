using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Event
{
	/// <summary>
	/// Triggered when the settings for an event have been upgraded.
	/// </summary>
	public class Amended : IGameEvent
	{
		/// <summary>
		/// The event instance whose settings were amended.
		/// </summary>
		public CampusEventInstance Event;
	}
}
