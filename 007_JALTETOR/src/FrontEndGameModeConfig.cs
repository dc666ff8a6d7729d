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
            UseLoadedGameMode();
        }

        public FrontEndGameModeConfig(int startupVariation)
        {
            StartupVariation = startupVariation;
            UseLoadedGameMode();
        }

        /// <summary>
        /// A front end config made at run time plays the game mode of the front end config the app loaded.
        /// </summary>
        private void UseLoadedGameMode()
        {
            foreach (GameModeConfig loaded in GameModeLibrary.Configs)
            {
                if (loaded is FrontEndGameModeConfig && loaded.CachedGameMode != null)
                {
                    CachedGameMode = loaded.CachedGameMode;
                    Cache_GameModeComponent_Handle = loaded.Cache_GameModeComponent_Handle;
                    return;
                }
            }
        }

        public static void Initialize()
        {
            Initialized = true;
        }
    }
}
