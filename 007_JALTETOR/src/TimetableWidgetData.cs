using System;

namespace JALTETOR
{
    /// <summary>
    /// What a timetable widget shows for one entry: its title, the lesson and what a click does.
    /// </summary>
    public class TimetableWidgetData
    {
        public string title;

        public Action onButtonClick;

        public LessonInstance lesson;

        /// <summary>
        /// The staff member's next lesson of the day from the given hour (one timetable block an
        /// hour), or null when none is left.
        /// </summary>
        public static TimetableWidgetData GetNextDailyBlockTimetableEntry(int day, float hours, StaffInstance staff)
        {
            int firstBlock = (int)hours;
            var lessons = staff.GetCurrentTimeTableRange(day, 24);
            for (int i = firstBlock; i < lessons.Count; i++)
            {
                if (lessons[i] != null)
                    return new TimetableWidgetData { lesson = lessons[i] };
            }
            return null;
        }
    }
}
