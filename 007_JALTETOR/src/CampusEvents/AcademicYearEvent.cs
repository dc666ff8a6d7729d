namespace JALTETOR.CampusEvents
{
    /// <summary>
    /// The kinds of academic year event: AcademicYearStart and AcademicYearEnd.
    /// </summary>
    public static class AcademicYearEvent
    {
        public enum EventType
        {
            Start,
            End
        }
    }
}
