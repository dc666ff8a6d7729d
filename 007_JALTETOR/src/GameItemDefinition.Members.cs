using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// The item's name, its item-only categories and its interaction table.
    /// </summary>
    public partial class GameItemDefinition : IDefinition
    {
        /// <summary>
        /// What the item offers once built, such as the way students leave through it.
        /// </summary>
        public BuildData Build = new BuildData();

        [Serializable]
        public class BuildData
        {
            /// <summary>
            /// The departure method the built item offers; null when it offers none.
            /// </summary>
            public DepartureMethodDefinition DepartureMethod;
        }

        /// <summary>
        /// The parts the item is made of beyond its own fields (for example a buildable attachment).
        /// </summary>
        public List<ScriptableObject> Components = new List<ScriptableObject>();

        /// <summary>
        /// The item's first component of type T, if it has one.
        /// </summary>
        public bool GetComponent<T>(out T component) where T : ScriptableObject
        {
            foreach (ScriptableObject candidate in Components)
                if (candidate is T match)
                {
                    component = match;
                    return true;
                }
            component = null;
            return false;
        }

        /// <summary>
        /// The name the item is shown and looked up by.
        /// </summary>
        public string Name;

        /// <summary>
        /// The short description the item's tooltip shows.
        /// </summary>
        public BELLENO.Core.Localisation.LocalisedString DescriptionShort;

        /// <summary>
        /// Set when the item is unlocked by completing challenges rather than bought.
        /// </summary>
        public bool LockedByChallenges;

        /// <summary>
        /// The kind of customisation the item belongs to.
        /// </summary>
        public string Type;

        public bool IsOwned(UserState state) => state != null && state.OwnedItems.Contains(this);

        public bool IsEquiped(UserState state) => state != null && state.EquippedItems.Contains(this);

        public bool IsPlaced(UserState state) => state != null && state.PlacedItems.Contains(this);

        public bool IsLocked(UserState state) => !IsAlwaysUnlocked && !IsOwned(state);

        public bool LockedBehindChallenges(UserState state) => LockedByChallenges && IsLocked(state);

        /// <summary>
        /// The item-only categories this item belongs to.
        /// </summary>
        public EDBItemOnlyCategory[] ItemCategories = Array.Empty<EDBItemOnlyCategory>();

        /// <summary>
        /// The id of the build category the item is listed under.
        /// </summary>
        public string CategoryId;

        /// <summary>
        /// The item list filters the item is shown under.
        /// </summary>
        public List<ItemsListFilterBase> Filters = new List<ItemsListFilterBase>();

        /// <summary>
        /// The tags of the item.
        /// </summary>
        public ItemTagSet ItemTags = new ItemTagSet();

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

        /// <summary>
        /// Whether the item carries a linked visualisation that its mod config keeps per item.
        /// </summary>
        public LinkedVisualisationDefinition LinkedVisualisation = new LinkedVisualisationDefinition();

        /// <summary>
        /// The object asset the item is made from, or null.
        /// </summary>
        public ObjectDefinition Object;

        /// <summary>
        /// The projects area the item belongs to, or null when it belongs to none.
        /// </summary>
        public ProjectsAreaMembership PartOfProjectsArea;

        /// <summary>
        /// How the item's prop is culled.
        /// </summary>
        public PropDefinition Prop = new PropDefinition();

        /// <summary>
        /// The service interactions of the item, or null when it has none.
        /// </summary>
        public TagInteractionTable ServiceInteractions;

        /// <summary>
        /// The grid the item unlocks once placed, or null.
        /// </summary>
        public UnlockGridActionDefinition UnlockGridAction;

        /// <summary>
        /// The visual variants of the item.
        /// </summary>
        public GameItemVariantDefinitionsGroup VariantDefinitionsGroup = new GameItemVariantDefinitionsGroup();

        /// <summary>
        /// The entity that stands for this definition in the simulation.
        /// </summary>
        public Unity.Entities.Entity StoredEntity;

        /// <summary>
        /// Whether the item is a crafting machine.
        /// </summary>
        public bool IsCraftingMachine;

        /// <summary>
        /// Whether instances of the item are written to level saves.
        /// </summary>
        public bool SaveData = true;

        /// <summary>
        /// The item's footprint in tiles (x by y).
        /// </summary>
        public Vector2Int Size = Vector2Int.one;

        /// <summary>
        /// The prefab of the item's in-game model.
        /// </summary>
        public AssetReferenceT<GameObject> GameModelPrefab;

        [Serializable]
        public class LinkedVisualisationDefinition
        {
            public bool HasVisualisation;
        }

        [Serializable]
        public class ObjectDefinition : ScriptableObject
        {
            public ObjectModData ModData = new ObjectModData();
        }

        [Serializable]
        public class ObjectModData
        {
            /// <summary>
            /// The full type name of the object's main asset.
            /// </summary>
            public string mainAssetType;
        }

        [Serializable]
        public class ProjectsAreaMembership
        {
            public ProjectsAreaGameProperties GameProperties = new ProjectsAreaGameProperties();
        }

        [Serializable]
        public class ProjectsAreaGameProperties
        {
            public GridPropertyDefinition GridProperty = new GridPropertyDefinition();
        }

        [Serializable]
        public class GridPropertyDefinition
        {
            public GridPropertySet Properties = new GridPropertySet();
        }

        [Serializable]
        public class GridPropertySet
        {
            public EGridProperties Flags;

            public bool HasAnyProperty(EGridProperties properties) => (Flags & properties) != 0;
        }

        [Serializable]
        public class PropDefinition
        {
            public ECullingType Culling;
        }

        [Serializable]
        public class UnlockGridActionDefinition
        {
            /// <summary>
            /// The floor area the unlock applies to: the area the item is placed in.
            /// </summary>
            public FloorAreaInstance AreaOfInterest;
        }
    }
}
