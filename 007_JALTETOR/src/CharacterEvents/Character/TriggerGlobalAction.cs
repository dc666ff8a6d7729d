using Unity.Entities;
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a character needs to echo a global action instance to do its unique setup.
	/// </summary>
	public class TriggerGlobalAction : IGameEvent
	{
		/// <summary>
		/// Instigator is the entity triggering the action; Position is where it happens in the
		/// world.
		/// </summary>
		public Entity Instigator;
		public RoomInstance Room;
		public Vector3 Position;
		public CharacterActionDefinition Definition;
	}
}
