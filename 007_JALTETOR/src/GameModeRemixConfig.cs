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
        /// The world the remix menu shows behind it; when unset, that of DefaultMainMenuLevel.
        /// </summary>
        public GameplayWorldConfig GameplayWorld;
        public RemixChallengeLiteConfig DefaultMainMenuLevel;
        public System.Collections.Generic.List<RemixChallengeLiteConfig> Challenges = new System.Collections.Generic.List<RemixChallengeLiteConfig>();
        /// <summary>
        /// The challenges the remix menu lists, installed or not.
        /// </summary>
        public System.Collections.Generic.IEnumerable<RemixChallengeLiteConfig> GetPlayableLevels() => Challenges;

        /// <summary>
        /// The remix challenge campaign this mode plays, by its name.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<string, GameSession.Campaign> RemixChallengeCampaignConfig;
    }
}
