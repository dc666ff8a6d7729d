using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.StudentProject
{
	/// <summary>
	/// Triggered when a <see cref="StudentProject"/> has been updated in any way.
	/// </summary>
	public class Update : IGameEvent
	{
		/// <summary>
		/// Sent for any change, so it can also arrive alongside Progress.
		/// </summary>
		public JALTETOR.StudentProject StudenProject;

		/// <summary>
		/// Stages completed by the update, with the definition of each at the same index.
		/// </summary>
		public int[] Stages;
		public JALTETOR.StudentProjectDefinition[] StageDefinitions;

		/// <summary>
		/// The entity whose event graph hears the update.
		/// </summary>
		public Entity CartEntity;
	}
}
