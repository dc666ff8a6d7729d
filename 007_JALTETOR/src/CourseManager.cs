namespace JALTETOR
{
    /// <summary>
    /// The campus's courses: which are running and their students.
    /// </summary>
    public class CourseManager
    {

        public bool CanLevelUpCourseBy1(object arg0) => default;
        public bool CanRaiseLevelOnly(object arg0) => default;
        public bool CanUnstartCourse(object arg0) => default;
        public bool CoursesLeaking;
        public bool CurrentlyConditionallyStarted(object arg0) => default;
        public bool IsCourseConditionallyStarted(object arg0) => default;
        public void LevelDownCourse(CourseConfig arg0) { }
        public void LevelUpCourse(CourseConfig arg0) { }
        public System.Action<CourseConfig> OnChangePending;
        public void SetCourseBeingEdited(CourseConfig arg0) { }
        public void Unstart(object arg0) { }
    }
}
