namespace JALTETOR
{
    /// <summary>
    /// The player's progress through the levels, set up once at start.
    /// </summary>
    public static class LevelProgressData
    {
        public static void Initialise()
        {
        }
    }
}
