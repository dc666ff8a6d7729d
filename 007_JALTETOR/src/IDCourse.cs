namespace JALTETOR
{
    /// <summary>
    /// The labels a course is shown under.
    /// </summary>
    public static class IDCourse
    {
        /// <summary>
        /// The course's name with the year it is in at the term offset ("Name, Year 2"; "Name Y2" as shorthand).
        /// </summary>
        public static string CreateLabel(CourseInstance course, int termOffset, bool shortHand = false)
        {
            string name = course.Definition?.LocalisedName?.GetLocalisedString() ?? string.Empty;
            int year = course.GetYear(termOffset);

            return shortHand ? $"{name} Y{year}" : $"{name}, Year {year}";
        }
    }
}
