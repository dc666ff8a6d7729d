using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// The item's name, its item-only categories and its interaction table.
    /// </summary>
    public partial class GameItemDefinition
    {
        /// <summary>
        /// The name the item is shown and looked up by.
        /// </summary>
        public string Name;

        /// <summary>
        /// The item-only categories this item belongs to.
        /// </summary>
        public EDBItemOnlyCategory[] ItemCategories = Array.Empty<EDBItemOnlyCategory>();

        /// <summary>
        /// The tag interactions of the item, or null when it has none.
        /// </summary>
        public TagInteractionTable Interactions;

        /// <summary>
        /// How the item is built.
        /// </summary>
        public EConstructType ConstructionType;

        /// <summary>
        /// The internal name of each upgrade, by upgrade index.
        /// </summary>
        public string[] InternalNameUpgrades = Array.Empty<string>();

        /// <summary>
        /// The validator templates every instance of the item is checked with.
        /// </summary>
        public List<ItemValidator> ItemValidators = new List<ItemValidator>();

        /// <summary>
        /// The activity sets the item's interactions come from.
        /// </summary>
        public List<ActivitySetup.Definition> InteractionSets = new List<ActivitySetup.Definition>();

        /// <summary>
        /// The swatches the player can pick the item's look from.
        /// </summary>
        public CustomisationDefinition Customisation = new CustomisationDefinition();

        /// <summary>
        /// Where the item's status icons sit above it, or null for the default height.
        /// </summary>
        public StatusIconsOffsetDefinition StatusIconsOffset;

        [Serializable]
        public class CustomisationDefinition
        {
            public CustomisationPaletteDefinition Palette;
            public bool UsePrefabInheritance;
        }

        [Serializable]
        public class CustomisationPaletteDefinition
        {
            public List<CustomisationSwatch> PaletteList = new List<CustomisationSwatch>();
        }

        [Serializable]
        public class CustomisationSwatch
        {
            public AssetReferenceT<GameObject> CustomisablePrefab;
            public bool ContainsGameObjectProps;
            public CustomisationProp Prop;
        }

        [Serializable]
        public class CustomisationProp
        {
            public AssetReferenceT<GameObject> Prefab;
        }

        [Serializable]
        public class StatusIconsOffsetDefinition
        {
            public Unity.Mathematics.float3 Position;
        }

        public bool ContainsItemCategory(EDBItemOnlyCategory category)
        {
            return ItemCategories != null && Array.IndexOf(ItemCategories, category) >= 0;
        }

        /// <summary>
        /// The ID of the player-made mod the item is built from (its ItemModConfig.ItemModID); 0 for none.
        /// </summary>
        public long ModData;
    }
}
