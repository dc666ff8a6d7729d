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
    }
}
