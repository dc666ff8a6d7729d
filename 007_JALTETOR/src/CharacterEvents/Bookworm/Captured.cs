using Unity.Entities;
using System;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Bookworm
{
	/// <summary>
	/// Triggered when a Bookworm has been captured.
	/// </summary>
	public class Captured : IGameEvent
	{
		/// <summary>
		/// Carries the Bookworm's definition, not an instance of it.
		/// </summary>
		public BookwormDefinition Type;
	}
}
