using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Patient
{
	/// <summary>
	/// Triggered when a patient visitor's instance is destroyed.
	/// </summary>
	public class Destroyed : IGameEvent
	{
		/// <summary>
		/// The patient visitor instance that is being destroyed.
		/// </summary>
		public VisitorInstance Patient;
	}
}
