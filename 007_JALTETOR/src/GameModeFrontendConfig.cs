using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Configuration asset of the front end game mode (the main menu), held by GameAppConfig.
    /// </summary>
    public class GameModeFrontendConfig : FrontEndGameModeConfig
    {
        /// <summary>
        /// The metagame config of the career a new game starts.
        /// </summary>
        public MetagameConfig MetagameConfig;
    }
}
