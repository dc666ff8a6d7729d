using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Invader
{
	/// <summary>
	/// Triggered when an <see cref="InvaderSignature"/> character has completed their purpose to disrupt campus.
	/// </summary>
	public class Leave : IGameEvent
	{
		/// <summary>
		/// The invader has finished disrupting the campus and is leaving on its own.
		/// </summary>
		public Entity Invader;
	}
}
