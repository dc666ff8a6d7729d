/*
 * Room modifier whose GetMultiplier turns an ECMaintenance level into a multiplier that rises
 * above 1 when maintenance is below a configured start level.
 */
using System;
using System.Runtime.InteropServices;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    [Serializable]
    public class RoomModifier_MaintenanceReducedXP : RoomModifier
    {
        [SerializeField] private float _startApplyingLevel;
        [SerializeField] private float _maintenanceMultiplier;

        public override void Apply(RoomInstance room, Entity source)
        {
        }

        public override void Remove(RoomInstance room, Entity source)
        {
        }

        public override void ApplyToItem(GameItemInstance item, Entity source)
        {
        }

        public override void RemoveFromItem(GameItemInstance item, Entity source)
        {
        }

        public override bool GetHUDDisplay(GameItemInstance item, ref string displayName, ref AssetReferenceAtlasedSprite icon)
        {
            return false;
        }

        /// <summary>
        /// Adds the shortfall times the configured factor to 1. A start level of 0.6, a level of
        /// 0.4 and a factor of 1.5 give 1 + 0.2 × 1.5 = 1.3. At or above the start level it stays
        /// 1, and a negative factor would take it below 1.
        /// </summary>
        public float GetMultiplier([In] ref ECMaintenance maintenance)
        {
            float multiplier = 1.0f;
            if (maintenance.Level.Value < _startApplyingLevel)
            {
                multiplier +=
                    (_startApplyingLevel - maintenance.Level.Value) * _maintenanceMultiplier;
            }

            return multiplier;
        }
    }
}
