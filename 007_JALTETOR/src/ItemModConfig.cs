/*
 * Stores an item mod's settings as a Unity asset: the base archetype it builds on, its name, icon,
 * description and costs, its environment attribute, room capacity and room power modifiers, and
 * the textures, meshes and variant meshes it adds or hides. Two fields are not serialised and
 * exist only at runtime. One is a flag for whether the config has been processed. The other is a
 * table of linked-visualisation settings by item definition ID, whose entries carry a dirty flag.
 */
#nullable enable

using System;
using System.Collections.Generic;
using CalviZa;
using MessagePack;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class ItemModConfig : ScriptableObject
    {
        public ItemModConfigVersion Version;
        public int BaseArchetypeID;
        public Sprite ItemIcon;
        public AssetReferenceAtlasedSprite ItemIconReference;
        public string ItemName;
        public string ItemDescription;
        public long ItemModID;
        public int ItemCost;
        public int KudoshCost;
        public List<EnvironmentAttributeModSpecData> EnvironmentAttributeModifiers;
        /// <summary>
        /// Goes with RoomCapacityModifier below and marks whether the mod gives a room capacity
        /// change.
        /// </summary>
        public bool HasRoomCapacityModifier;
        public CapacityModSpecData RoomCapacityModifier;
        public List<RoomModifierPowerModSpecData> RoomPowerModifiers;
        public AssetReferenceGameObject MeshPrefab;
        public bool HideAllBaseItemMeshes;
        public bool TextureOnlyMod;
        public List<ItemModTextureDef> Textures;
        public List<ItemModMeshDef> Meshes;
        public bool UseExistingCustomisationVariants;
        public bool HideAllCustomisationVariantMeshes;
        public List<ItemModMeshDef> CustomisationVariantMeshes;
        public bool UseExistingRandomVariants;
        public bool HideAllRandomVariantMeshes;
        public List<ItemModMeshDef> RandomVariantMeshes;
        public ItemModMaintenanceMatDef MaintenanceMaterials;
        public string CurrentItemFilter;
        public bool SelectedBySearchFilter;

        /// <summary>
        /// NonSerialized keeps this flag out of the saved asset, so it takes its initial value of
        /// false whenever the asset is loaded.
        /// </summary>
        [NonSerialized]
        public bool ModConfigProcessed = false; //Whether the config file has been loaded and processed.

        /// <summary>
        /// The mod's linked-visualisation settings by item definition ID; one is marked dirty when an
        /// item of that definition is created, so it is rebuilt.
        /// </summary>
        [NonSerialized]
        public Dictionary<int, LinkedVisualisationConfig> linkedVisualisationsConfigs = new Dictionary<int, LinkedVisualisationConfig>();

        /// <summary>
        /// One entry of the linked-visualisation table, holding only the dirty flag.
        /// </summary>
        public class LinkedVisualisationConfig
        {
            public bool isDirty;
        }
    }
}
