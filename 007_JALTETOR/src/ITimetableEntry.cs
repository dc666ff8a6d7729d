/*
 * An entry in a timetable, placed by its period and duration.
 */
#nullable enable

namespace JALTETOR
{
    public interface ITimetableEntry
    {
        int Period { get; }
        int Duration { get; }
    }
}
