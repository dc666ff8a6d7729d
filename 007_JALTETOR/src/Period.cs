namespace JALTETOR
{
    /// <summary>
    /// A timetable period; Count marks no valid period.
    /// </summary>
    public enum Period
    {
        Count
    }
}
