using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Configuration asset of the front end game mode (the main menu), held by GameAppConfig.
    /// </summary>
    public class GameModeFrontendConfig : FrontEndGameModeConfig
    {
    }
}
