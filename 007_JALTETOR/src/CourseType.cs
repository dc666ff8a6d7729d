namespace JALTETOR
{
	/// <summary>
	/// What a course's type implies.
	/// </summary>
	public static class CourseType
	{
		/// <summary>
		/// A course is assessed as its type when it has one; an unspecified type is not.
		/// </summary>
		public static bool IsAssessmentType(ECourseType type) => type != ECourseType.Unspecified;
	}
}
