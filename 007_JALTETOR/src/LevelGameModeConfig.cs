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
            UseLoadedGameMode<LevelGameModeConfig>();
        }
    }
}
