using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Event
{
	/// <summary>
	/// Triggered when an <see cref="CampusEventInstance"/> has ended the current round of the match.
	/// </summary>
	public class EndMatchRound : IGameEvent
	{
		/// <summary>
		/// The event whose current match round ended; the event itself may continue.
		/// </summary>
		public CampusEventInstance Event;
	}
}
