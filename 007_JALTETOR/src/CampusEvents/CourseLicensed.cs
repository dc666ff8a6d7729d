using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
	/// <summary>
	/// Triggered when a <see cref="CourseConfig"/> has been added to the user settings.
	/// </summary>
	public class CourseLicensed : IGameEvent
	{
		/// <summary>
		/// The config just added to the user settings.
		/// </summary>
		public CourseConfig Course;
	}
}
