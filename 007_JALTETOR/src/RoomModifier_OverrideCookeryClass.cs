/*
 * Room modifier exposing a public GameObject field named Override. The base class supplies its
 * prerequisite checks.
 */
using UnityEngine;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class RoomModifier_OverrideCookeryClass : RoomModifier
    {
        public GameObject Override;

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
        /// Reports no HUD entry, leaving displayName and icon unchanged.
        /// </summary>
        public override bool GetHUDDisplay(GameItemInstance item, ref string displayName, ref AssetReferenceAtlasedSprite icon)
        {
            return false;
        }

    }
}
