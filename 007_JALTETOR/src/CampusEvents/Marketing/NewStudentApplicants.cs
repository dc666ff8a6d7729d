using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CampusEvents.Marketing
{
	/// <summary>
	/// Triggered when a new student applicant joins campus via a marketing campaign run.
	/// </summary>
	public class NewStudentApplicants : IGameEvent
	{
		/// <summary>
		/// Count may be more than one, despite the summary's "a new student applicant".
		/// </summary>
		public int Count;
		public CourseDefinition Course;
		public RoomInstance Room;
	}
}
