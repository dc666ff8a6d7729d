/*
 * Holds the serialized definition of one upgrade for a game item. Its public fields carry cost,
 * points, prestige, maintenance and training XP multipliers, a visuals prefab, a staff job and
 * room modifiers. A private serialized field links it to a lite definition. Its computed members
 * return null, false or the default unlock type.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class GameItemUpgradeDefinition : ScriptableObjectWithID, IUnlockable, IObjectWithID, IHasLiteDefinition, IValidateData, DynamicEDBScope
    {
        public const string VALID_ITEM_RESOURCE_GROUP = "GameItemUpgrades";

        public LocalisedString Name { get; }

        public LocalisedString Description { get; }

        public AssetReferenceAtlasedSprite Icon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the default enum value, which is the member numbered zero.
        /// </summary>
        public IUnlockable.EType GetUnlockType()
        {
            return default(IUnlockable.EType);
        }

        public string ValidationText { get; set; }

        public LogLevel ValidationLevel { get; set; }

        /// <summary>
        /// The sound played when the upgrade is placed.
        /// </summary>
        public string PlaceSFX;

        /// <summary>
        /// Returns false whatever TrainingXPMultiplier holds.
        /// </summary>
        public bool ImprovesTraining
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false whatever MaintenanceMultiplier holds.
        /// </summary>
        public bool ImprovedMaintenance
        {
            get
            {
                return false;
            }
        }

        public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {
        }

        private string GetLiteDefinitionName()
        {
            return null;
        }

        /// <summary>
        /// SerializeField makes Unity save this field even though it is private.
        /// </summary>
        [SerializeField]
        private GameItemUpgradeLiteDefinition _liteDefinition;

        public int Cost;

        public float Points;

        public float Prestige;

        public float MaintenanceMultiplier;

        public float TrainingXPMultiplier;

        public AssetReferenceT<GameObject> VisualsPrefab;

        public StaffJobDefinition JobDefinition;

        /// <summary>
        /// SerializeReference lets the list hold RoomModifier subclasses, stored by reference
        /// rather than by value.
        /// </summary>
        [SerializeReference]
        public List<RoomModifier> RoomModifiers;

        public bool IsUnlockedByObjective;
    }
}
