namespace JALTETOR
{
    /// <summary>
    /// The territory the campus is played in and the counts kept for it.
    /// </summary>
    public static class TerritoryManager
    {
        public static Territory TerritoryInfo { get; } = new Territory();

        public class Territory
        {
            /// <summary>
            /// Student level-ups counted towards challenges in this territory.
            /// </summary>
            public int levelUps;
        }
    }
}
