namespace JALTETOR
{
    /// <summary>
    /// A date of the game's calendar: year, month, teaching period, day and part of the day.
    /// </summary>
    public struct GameDate
    {
        public int Year;
        public int Month;
        public int Period;
        public int Day;
        public int DayPeriod;
    }
}
