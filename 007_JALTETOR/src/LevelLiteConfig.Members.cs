using System.Collections.Generic;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// What the level inspector shows of a level: its full config, its DLC, its texts and how it starts.
    /// </summary>
    public partial class LevelLiteConfig
    {
        /// <summary>
        /// The full level config this description stands for.
        /// </summary>
        public AssetReference LevelConfigReference;

        /// <summary>
        /// The full level config a description stands for, once LevelConfigReference is loaded
        /// (null before).
        /// </summary>
        public static implicit operator LevelConfig(LevelLiteConfig levelLiteConfig) => levelLiteConfig != null ? levelLiteConfig.LevelConfigReference?.Asset as LevelConfig : null;

        /// <summary>
        /// The DLC the level comes with, or null for a level of the base game.
        /// </summary>
        public BELLENO.DLCConfig DLCConfig;

        /// <summary>
        /// The addressable name of the level, under which its online data and prerequisites are kept.
        /// </summary>
        public string AddressableAssetName;

        /// <summary>
        /// True for a level the player starts by hand each time rather than continuing a save.
        /// </summary>
        public bool ManualStart;

        /// <summary>
        /// The description shown while the level is locked, and the image shown with it.
        /// </summary>
        public string LockedDescription;
        public string LockedImage;

        public string Description => LocalisedDescription;

        /// <summary>
        /// The criteria the player must meet to play the level.
        /// </summary>
        public IReadOnlyList<ILevelPrerequisiteData> LevelPrerequisites => LevelUnlockedPrerequisites ?? System.Array.Empty<ILevelPrerequisiteData>();
    }
}
