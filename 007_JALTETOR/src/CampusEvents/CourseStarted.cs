using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
	/// <summary>
	/// Triggered when a <see cref="CourseConfig"/> is started.
	/// </summary>
	public class CourseStarted : IGameEvent
	{
		/// <summary>
		/// The config of the course being started, not a running instance.
		/// </summary>
		public CourseConfig Course;
	}
}
