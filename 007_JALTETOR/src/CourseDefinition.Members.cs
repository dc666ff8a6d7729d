namespace JALTETOR
{
	public partial class CourseDefinition
	{
		/// <summary> The subject and course names the course is reported under. </summary>
		public string AqmcsSubject;
		public string AqmcsCourseName;

		/// <summary> The fewest students the course runs with, and the most it takes. </summary>
		public int MinimumStudentsForCourseRun;
		public int MaximumStudentsForCourseRun;
	}
}
