namespace JALTETOR
{
	/// <summary>
	/// The localised texts of a course, from its name key and difficulty level.
	/// </summary>
	public static class CourseLocalisationExtensions
	{
		public static string ToLocalisedCourseName(this string courseNameKey)
		{
			return LocalisationSystem.GetLocalisedValue(courseNameKey);
		}

		public static string ToLocalisedCourseDescription(this string courseNameKey)
		{
			return LocalisationSystem.GetLocalisedValue(courseNameKey + "_Description");
		}

		public static string ToLocalisedDifficultyLevel(this int difficultyLevel)
		{
			return LocalisationSystem.GetLocalisedValue("Course_Difficulty_" + difficultyLevel);
		}
	}
}
