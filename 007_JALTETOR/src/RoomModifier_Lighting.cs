/*
 * Room modifier that holds a lighting environment config set in the inspector. Like the other
 * modifiers, it is gated by the base class prerequisites.
 */
using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    // ReSharper disable once InconsistentNaming
    public class RoomModifier_Lighting : RoomModifier
    {
        [SerializeField]
        private LightingEnvironmentConfig _lightingConfig;

        private static Dictionary<FloorAreaVisual, List<RoomModifier_Lighting>> s_ActiveFloorAreaVisuals = new Dictionary<FloorAreaVisual, List<RoomModifier_Lighting>>();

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

        /// <summary>
        /// Returns false without touching its ref arguments, so no HUD name or icon is supplied for
        /// this modifier.
        /// </summary>
        public override bool GetHUDDisplay(GameItemInstance item, ref string displayName, ref AssetReferenceAtlasedSprite icon)
        {
            return false;
        }
    }
}
