namespace JALTETOR
{
    /// <summary>
    /// Builds the campus map of a level.
    /// </summary>
    public static class MapBuilder
    {
        /// <summary>
        /// The start state a level is reported with when its map is built rather than given.
        /// </summary>
        public enum LevelTypeEnum
        {
            built,
        }
    }
}
