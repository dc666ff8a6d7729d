/*
 * Room modifier that stores an audio event name set in the inspector. It takes its prerequisite
 * checks and validation state from the base class.
 */
using System;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Assertions;

namespace JALTETOR
{
    [Serializable]
    public class RoomModifier_AudioLoop : RoomModifier
    {
        [SerializeField]
        private string _audioEvent;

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
        /// Returns false and leaves displayName and icon as the caller passed them, so this
        /// modifier supplies no HUD entry.
        /// </summary>
        public override bool GetHUDDisplay(GameItemInstance item, ref string displayName, ref AssetReferenceAtlasedSprite icon)
        {
            return false;
        }
    }
}
