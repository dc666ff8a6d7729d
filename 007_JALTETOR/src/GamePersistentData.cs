namespace JALTETOR
{
    /// <summary>
    /// Which level's persistent data (item tracker, suits, experience) is loaded.
    /// </summary>
    public class GamePersistentData : BELLENO.Core.IGameSystem
    {
        /// <summary>
        /// -1 means nothing is loaded for that part, and Destroy resets all three back to it.
        /// </summary>
        public int ItemTrackerLevel { get; private set; } = -1;
        public int SuitsLevel { get; private set; } = -1;
        public int EXLevel { get; private set; } = -1;

        public void LoadItemTrackerPersistentData(int levelNumber) => ItemTrackerLevel = levelNumber;

        public void LoadSuitsPersistentData(int levelNumber) => SuitsLevel = levelNumber;

        public void LoadEXPersistentData(int levelNumber) => EXLevel = levelNumber;

        public void Destroy()
        {
            ItemTrackerLevel = SuitsLevel = EXLevel = -1;
        }
    }
}
