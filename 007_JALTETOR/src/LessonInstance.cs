namespace JALTETOR
{
    /// <summary>
    /// One lesson of a room's timetable.
    /// </summary>
    public class LessonInstance : AcademicActivityInstance
    {
        /// <summary>
        /// The room the lesson is held in, or null while it has none.
        /// </summary>
        public RoomInstance room;

        /// <summary>
        /// The tags a teacher must carry to teach the lesson.
        /// </summary>
        public string[] TeacherTags;

        /// <summary>
        /// The staff member who teaches the lesson (the activity's Teacher), or null while it has none.
        /// </summary>
        public StaffInstance teacher { get => Teacher; set => Teacher = value; }

        /// <summary>
        /// The subject area the lesson teaches.
        /// </summary>
        public string Subject;

        /// <summary>
        /// The classes taking the lesson.
        /// </summary>
        public System.Collections.Generic.List<AssignedClass> AssignedClasses = new System.Collections.Generic.List<AssignedClass>();

        public class AssignedClass
        {
            public int yearGroup;
        }
    }
}
