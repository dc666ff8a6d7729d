namespace JALTETOR
{
    /// <summary> Time unit conversions used by the game calendar. </summary>
    public static class ConvertUtils
    {
        public static float HoursToSeconds(int hours)
        {
            return hours * 3600f;
        }

        public static float MinutesToSeconds(int minutes)
        {
            return minutes * 60f;
        }

        /// <summary> A converted amount taken over a count of units (amount per unit times units). </summary>
        public static float From(this float amount, int units)
        {
            return amount * units;
        }
    }
}
