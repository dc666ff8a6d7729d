using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
	/// <summary>
	/// Triggered when a student completes a <see cref="CourseInstance"/>.
	/// </summary>
	public class CourseComplete : IGameEvent
	{
		/// <summary>
		/// The finished course instance, not its shared config or definition.
		/// </summary>
		public CourseInstance Course;
	}
}
