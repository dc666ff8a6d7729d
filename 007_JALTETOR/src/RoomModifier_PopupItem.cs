/*
 * Room modifier configured with a lite item definition, a socket name and per-upgrade-level prop
 * data. Each level lists visuals with animation clip overrides, and nested serializable classes
 * hold that data. Its HUD query reports no entry.
 */
using System;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using Random = UnityEngine.Random;

namespace JALTETOR
{
    public class RoomModifier_PopupItem : RoomModifier
    {
        [SerializeField] private GameItemLiteDefinition _liteItem;
        [SerializeField] private string _socketName;

        /// <summary>
        /// Each entry is one UpgradeLevel, holding an array of PropData.
        /// </summary>
        [SerializeField] private UpgradeLevel[] _propData;

        public override void Apply(RoomInstance room, Entity source)
        {
        }

        public override void Remove(RoomInstance room, Entity source)
        {
        }

        public override void ApplyToItem(GameItemInstance item, Entity source)
        {
        }

        private UpgradeLevel GetPropData(int upgradeLevel)
        {
            return null;
        }

        public override void RemoveFromItem(GameItemInstance item, Entity source)
        {
        }

        public override bool GetHUDDisplay(GameItemInstance item, ref string displayName, ref AssetReferenceAtlasedSprite icon)
        {
            return false;
        }

        /// <summary>
        /// Pairs an addressable GameObject reference for the visual with a set of legacy animation
        /// clips used as overrides.
        /// </summary>
        [Serializable]
        public class PropData
        {
            public AssetReferenceT<GameObject> Visual;
            public LegacyAnimComponentClips OverrideClips;
        }

        [Serializable]
        public class UpgradeLevel
        {
            public PropData[] Data;
        }

        // ReSharper disable once InconsistentNaming
        public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {
        }
    }
}
