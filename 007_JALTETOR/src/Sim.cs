namespace JALTETOR
{
    /// <summary>
    /// The simulation's clock: game hours since the start, as a day number and the hour of that day.
    /// </summary>
    public static class Sim
    {
        public static float TotalHours;

        public static int CalculateCurrentDay()
        {
            return (int)(TotalHours / 24f);
        }

        public static float GetHours()
        {
            return TotalHours % 24f;
        }
    }
}
