namespace JALTETOR
{
    /// <summary>
    /// The subject an academic activity teaches, with how it shows on the timetable.
    /// </summary>
    public class AcademicSubject
    {
        public AcademicInfo Academic;
    }
}
