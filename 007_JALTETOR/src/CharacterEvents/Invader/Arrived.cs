using Unity.Entities;
using System.Collections.Generic;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Invader
{
	/// <summary>
	/// Triggered when an <see cref="InvaderSignature"/> character has arrived.
	/// </summary>
	public class Arrived : IGameEvent
	{
		/// <summary>
		/// Jobs lists the staff jobs relevant to this invader; it may be null or empty.
		/// </summary>
		public CharacterInstance Invader;
		public List<StaffJobDefinition> Jobs;
		public ActivityDefinition InvaderActivity;
	}
}
