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

        public XmlLookupTables XmlLookups { get; } = new XmlLookupTables();

        public ItemDefinitionDatabase ItemDatabase { get; } = new ItemDefinitionDatabase();

        /// <summary>
        /// The names of the items the base game ships; other items come from mods or DLC.
        /// </summary>
        public static readonly HashSet<string> VanillaItemNames = new HashSet<string>();

        public static bool IsVanillaItem(string itemName) => VanillaItemNames.Contains(itemName);

        /// <summary>
        /// The item and addon entries by name.
        /// </summary>
        public class XmlLookupTables
        {
            public Dictionary<string, ItemFilterDefinition> Item_lookup = new Dictionary<string, ItemFilterDefinition>();

            public Dictionary<string, ItemAddonDefinition> Addon_lookup = new Dictionary<string, ItemAddonDefinition>();
        }

        /// <summary>
        /// The item definitions by name: single items, addons, and groups (looked up by their
        /// path's last part).
        /// </summary>
        public class ItemDefinitionDatabase
        {
            public Dictionary<string, GameItemDefinition> Items = new Dictionary<string, GameItemDefinition>();

            public Dictionary<string, GameItemDefinition> Addons = new Dictionary<string, GameItemDefinition>();

            public GameItemDefinition GetItemDefinition(string name) => Items.TryGetValue(name, out GameItemDefinition definition) ? definition : null;

            public GameItemDefinition GetAddonDefinition(string name) => Addons.TryGetValue(name, out GameItemDefinition definition) ? definition : null;

            public GameItemDefinition GetGroupItem(string name) => GetItemDefinition(name.Substring(name.IndexOf('/') + 1));
        }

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
