namespace JALTETOR
{
    /// <summary>
    /// One lesson of a room's timetable.
    /// </summary>
    public class LessonInstance
    {
    }
}
