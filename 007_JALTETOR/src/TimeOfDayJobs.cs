namespace JALTETOR
{
    /// <summary>
    /// The times of day the staff's daily jobs run, in hours of the day.
    /// </summary>
    public static class TimeOfDayJobs
    {
        /// <summary>
        /// A span of the day: from StartTime to EndTime.
        /// </summary>
        public struct Span
        {
            public float StartTime;

            public float EndTime;

            public Span(float startTime, float endTime)
            {
                StartTime = startTime;
                EndTime = endTime;
            }
        }

        /// <summary>
        /// Bedtime: from ten at night to six in the morning.
        /// </summary>
        public static readonly Span BedTime = new Span(22f, 6f);
    }
}
