using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Lightweight level description used for listing, access and unlock checks, separate from the
    /// full level data.
    /// </summary>
    public partial class LevelLiteConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// Both names currently always return null, so callers must handle a missing name.
        /// </summary>
        public string DebugName => null;

        // Localised name of the level
        public string DisplayName => null;

        public LocalisedString LocalisedName = new LocalisedString();

        // Localised description of the level
        public LocalisedString LocalisedDescription = new LocalisedString();

        // Unique identifier for the level (NEVER EDIT THIS VALUE! always create new level configs / copy from earlier entries)
        public int UniqueID = -1;

        // Use this to filter levels that are not released into session logs and analytics.
        public bool IsReleased;

        // The DLC that the level is tied to (or none). Used to check if a player has access to a level or not
        public DLCName DLCRequirement = DLCName.Base;

        // Screen-shot of the level when fully progressed (or over progressed)
        public AssetReferenceT<Sprite> LevelScreenshot;

        /// <summary>
        /// Get-only with no backing assignment shown, so these always read false here.
        /// </summary>
        public bool IsUnownedDlc { get; }
        public bool IsVisibleOnMetamap { get; }

        // The criteria required for the level to be listed on the selection screen (eg Completed another level etc) This does not always mean the level can be selected
        [SerializeReference] // Runtime data type must be specified!
        public ILevelPrerequisiteData[] LevelDiscoveredPrerequisites;

        // The criteria required for the level to be available to be played (Player can select and play this level)
        [SerializeReference] // Runtime data type must be specified!
        public ILevelPrerequisiteData[] LevelUnlockedPrerequisites;
    }
}
