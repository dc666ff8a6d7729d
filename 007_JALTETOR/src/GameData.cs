using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The game's loaded data, reached from anywhere through Instance: the databases of the
    /// level being played.
    /// </summary>
    public class GameData
    {
        public static GameData Instance { get; } = new GameData();

        public Databases Database { get; } = new Databases();

        public MarketingData Marketing { get; } = new MarketingData();

        /// <summary>
        /// The marketing campaigns a room can run, in the order they are offered.
        /// </summary>
        public class MarketingData
        {
            public List<MarketingCampaignData> Data = new List<MarketingCampaignData>();
        }

        /// <summary>
        /// The databases the game looks definitions up in; set when a level's config is loaded.
        /// </summary>
        public class Databases
        {
            public CharacterStatusEffectDatabase CharacterStatusEffectsDatabase { get; set; }

            public GraphDatabase GooseDatabase { get; set; }
        }
    }
}
