using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.StudentProject
{
	/// <summary>
	/// Triggered when a <see cref="StudentProject"/> is destroyed.
	/// </summary>
	public class Destroyed : IGameEvent
	{
		/// <summary>
		/// Field name is spelled StudenProject; keep it, since listeners read it.
		/// </summary>
		public JALTETOR.StudentProject StudenProject;
	}
}
