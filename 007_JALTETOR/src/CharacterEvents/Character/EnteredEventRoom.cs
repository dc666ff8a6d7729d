using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has entered a <see cref="Event.CampusEventInstance"/>.
	/// </summary>
	public class EnteredEventRoom : IGameEvent
	{
		/// <summary>
		/// Identified by an integer ID, unlike most character events, which carry an Entity.
		/// </summary>
		public int CharacterID;
		public CampusEventInstance Event;
	}
}
