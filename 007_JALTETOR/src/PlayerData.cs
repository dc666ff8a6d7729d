namespace JALTETOR
{
    /// <summary>
    /// The current player's campus data that the menus read: their courses and their items.
    /// </summary>
    public class PlayerData
    {
        private static PlayerData _current;

        public CourseManager CourseManager { get; } = new CourseManager();

        public INT_ItemManager ItemManager { get; } = new INT_ItemManager();

        /// <summary>
        /// The data of the player now playing, made on first use.
        /// </summary>
        public static PlayerData GetCurrentPlayerData()
        {
            return _current ??= new PlayerData();
        }
    }
}
