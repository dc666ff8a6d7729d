using System;

namespace JALTETOR
{
    /// <summary>
    /// One slot of the weekly timetable: a day of the week and a period of that day.
    /// </summary>
    [Serializable]
    public struct SerializableGameTimetableSlot
    {
        public int Day;

        public int Period;

        public SerializableGameTimetableSlot(int day, int period)
        {
            Day = day;
            Period = period;
        }

        /// <summary>
        /// The slot's period on the day of the given time; -1 when the time falls on another day.
        /// </summary>
        public int GetActualPeriodIndex(DateTime time)
        {
            return SameDay(time) ? Period : -1;
        }

        /// <summary>
        /// The period of the slot that the given time's day overlaps; the slot's own period.
        /// </summary>
        public int GetOverlappingPeriodIndex(DateTime time)
        {
            return Period;
        }

        private bool SameDay(DateTime time)
        {
            int day = (int)time.DayOfWeek - 1;
            if (time.DayOfWeek == DayOfWeek.Sunday)
                day = (int)DayOfWeek.Saturday;
            return day == Day;
        }
    }
}
