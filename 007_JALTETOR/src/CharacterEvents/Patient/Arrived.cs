using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Patient
{
	/// <summary>
	/// Triggered when a patient visitor's instance has arrived on campus.
	/// </summary>
	public class Arrived : IGameEvent
	{
		/// <summary>
		/// The patient visitor instance that has arrived on campus.
		/// </summary>
		public VisitorInstance Patient;
	}
}
