namespace JALTETOR
{
    /// <summary>
    /// Which overlays the campus view shows over rooms and characters; all are shown until hidden.
    /// </summary>
    public static class RoomVisibility
    {
        public const int Items = 1;

        /// <summary> The overlay layers shown, as bits of the constants above. </summary>
        public static int Shown = ~0;

        public static bool PersonalGoals = true;

        public static bool IsSet(int layer)
        {
            return (Shown & layer) != 0;
        }
    }
}
