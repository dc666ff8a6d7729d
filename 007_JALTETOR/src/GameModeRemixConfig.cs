using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Configuration asset of the remix game mode, held by GameAppConfig and shown by the remix menu.
    /// </summary>
    public class GameModeRemixConfig : GameModeConfig
    {
        public int LevelCount;

        /// <summary>
        /// The remix challenge campaign this mode plays, by its name.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<string, GameSession.Campaign> RemixChallengeCampaignConfig;
    }
}
