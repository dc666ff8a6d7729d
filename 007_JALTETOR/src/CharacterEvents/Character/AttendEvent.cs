using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> should attend a <see cref="Event.CampusEventInstance"/>.
	/// </summary>
	public class AttendEvent : IGameEvent
	{
		/// <summary>
		/// Character is an entity, while Event is the event instance to attend.
		/// </summary>
		public Entity Character;
		public CampusEventInstance Event;
	}
}
