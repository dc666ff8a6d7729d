namespace JALTETOR
{
    /// <summary>
    /// Checks on the time of day, in hours of the day.
    /// </summary>
    public static class TimeOfDayExtensions
    {
        /// <summary>
        /// Whether the weekly clock's time of day has reached the given hour (the same hour of
        /// each day, so the clock's whole days are left out).
        /// </summary>
        public static bool IsWeeklyTime(float weeklyTimeOfDay, float hour)
        {
            float timeOfDay = weeklyTimeOfDay % 24f;
            return timeOfDay >= hour;
        }
    }
}
