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

        public System.Collections.Generic.List<CourseConfig> CourseList = new System.Collections.Generic.List<CourseConfig>();

        private readonly CourseAssetProvider _provider = new CourseAssetProvider();

        /// <summary> Loads the courses' pictures. </summary>
        public CourseAssetProvider GetProvider() => _provider;

        /// <summary> The course points that the course's level upgrades cost. </summary>
        public float GetCourseLevelCost(int courseID, ref CourseLevel level) => level != null ? level.PointsCost : 0f;
    }
}
