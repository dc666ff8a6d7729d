namespace JALTETOR
{
    /// <summary>
    /// One academic activity (a class, exam or lesson) scheduled on the timetable.
    /// </summary>
    public class AcademicActivityInstance
    {
        /// <summary>
        /// True once the activity has run to its end.
        /// </summary>
        public bool Completed { get; private set; }

        public bool AdjustableInteractable;

        public AcademicActivityType academicActivityType;

        public int ID;

        /// <summary>
        /// The teacher assigned to the activity, or null while none is.
        /// </summary>
        public StaffInstance Teacher;

        /// <summary>
        /// The subject's name with its prefix, as the timetable shows it.
        /// </summary>
        public string PrefixedSubject;

        /// <summary>
        /// How the activity shows on the timetable, and the subject it teaches.
        /// </summary>
        public AcademicInfo Academic;

        public AcademicSubject Subject;

        /// <summary>
        /// The room the activity is held in, or null while it has none.
        /// </summary>
        public RoomDefinition RoomEntity;
    }
}
