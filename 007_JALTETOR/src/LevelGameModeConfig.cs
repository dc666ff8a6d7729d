using BELLENO.Core;
using JALTETOR.Save;

namespace JALTETOR
{
    /// <summary>
    /// The game mode of playing a level.
    /// </summary>
    public class LevelGameModeConfig : GameModeConfig
    {
        /// <summary>
        /// The level to load and the save to load it from (null for a new game), as GameUtils.SetupNewLevel records them.
        /// </summary>
        public LevelConfig LevelConfig { get; set; }

        public SaveFileHeader SaveFile { get; set; }

        public LevelGameModeConfig()
        {
            UseLoadedGameMode();
        }

        /// <summary>
        /// A level config made at run time plays the game mode of the level config the app loaded.
        /// </summary>
        private void UseLoadedGameMode()
        {
            foreach (GameModeConfig loaded in GameModeLibrary.Configs)
            {
                if (loaded is LevelGameModeConfig && loaded.CachedGameMode != null)
                {
                    CachedGameMode = loaded.CachedGameMode;
                    Cache_GameModeComponent_Handle = loaded.Cache_GameModeComponent_Handle;
                    return;
                }
            }
        }
    }
}
