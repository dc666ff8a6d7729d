using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
	/// <summary>
	/// Triggered when a <see cref="CourseInstance"/> is first run.
	/// </summary>
	public class CourseRunFirstTime : IGameEvent
	{
		/// <summary>
		/// Carries the definition, not the instance the summary names.
		/// </summary>
		public CourseDefinition Course;
	}
}
