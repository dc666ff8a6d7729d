using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// The game mode of the front end (the start menus).
    /// </summary>
    public class FrontEndGameModeConfig : GameModeConfig
    {
        /// <summary>
        /// True once the front end mode has been set up for the session.
        /// </summary>
        public static bool Initialized { get; private set; }

        /// <summary>
        /// The front end's variation to start with (FrontEndConfig.StartupVariation).
        /// </summary>
        public int StartupVariation { get; }

        public FrontEndGameModeConfig()
        {
            UseLoadedGameMode<FrontEndGameModeConfig>();
        }

        public FrontEndGameModeConfig(int startupVariation) : this()
        {
            StartupVariation = startupVariation;
        }

        public static void Initialize()
        {
            Initialized = true;
        }
    }
}
