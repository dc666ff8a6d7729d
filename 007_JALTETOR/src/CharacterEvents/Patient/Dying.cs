using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Patient
{
	/// <summary>
	/// Triggered when a patient visitor is now dying and needs to be taken away.
	/// </summary>
	public class Dying : IGameEvent
	{
		/// <summary>
		/// Only the entity is sent; the patient needs to be taken away.
		/// </summary>
		public Entity Patient;
	}
}
