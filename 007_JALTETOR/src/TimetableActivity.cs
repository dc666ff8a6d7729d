namespace JALTETOR
{
    /// <summary> What a staff member's timetable has them doing. </summary>
    public enum TimetableActivity
    {
        WORK,
        BREAK,
        TRAINING,
    }
}
