using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Research
{
	/// <summary>
	/// Triggered when research points have been added to a project.
	/// </summary>
	public class PointsAdded : IGameEvent
	{
		/// <summary>
		/// Points is a float, so it can hold fractional amounts of research.
		/// </summary>
		public float Points;
		public ResearchProject Project;
	}
}
