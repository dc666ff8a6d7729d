namespace JALTETOR
{
    /// <summary>
    /// One lesson of a room's timetable.
    /// </summary>
    public class LessonInstance
    {
        /// <summary>
        /// The room the lesson is held in, or null while it has none.
        /// </summary>
        public RoomInstance room;

        /// <summary>
        /// The tags a teacher must carry to teach the lesson.
        /// </summary>
        public string[] TeacherTags;
    }
}
