namespace JALTETOR
{
    /// <summary>
    /// Settings of how the game plays (development switches among them).
    /// </summary>
    public class GameplaySettings
    {
        public static GameplaySettings Instance { get; } = new GameplaySettings();

        /// <summary> Shows every level as unlocked in the level select. </summary>
        public bool unlockAllLevels;
    }
}
