/*
 * Room modifier carrying a capacity amount and an accommodation flag, filled either from the
 * inspector or from CapacityModSpecData. Apply and Remove both route through ModifyCapacity on the
 * room's floor area, and Remove passes the negated amount.
 */
using System;
using BELLENO.Core.Serialisation;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    [Serializable]
    public class RoomModifier_Capacity : RoomModifier
    {
        [SerializeField] private int _capacity;
        [SerializeField] private bool _affectAccommodation;

        public int Capacity => _capacity;

        /// <summary>
        /// The spec data is passed by ref. The constructor only runs InitFromModSpecData, which can
        /// also refill an existing instance from new data.
        /// </summary>
        public RoomModifier_Capacity(ref CapacityModSpecData modSpecData)
        {
            InitFromModSpecData(ref modSpecData);
        }

        public void InitFromModSpecData(ref CapacityModSpecData modSpecData)
        {
            _capacity = modSpecData.Capacity;
            _affectAccommodation = modSpecData.AffectAccommodation;
        }

        public override void Apply(RoomInstance room, Entity source)
        {
            ModifyCapacity(room.floorArea, _capacity);
        }

        public override void Remove(RoomInstance room, Entity source)
        {
            // Negated so the two calls mirror each other: for a capacity of 4, Apply passes 4 and
            // Remove passes -4 to ModifyCapacity.
            ModifyCapacity(room.floorArea, -_capacity);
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

        private void ModifyCapacity(FloorAreaInstance floorArea, int amount)
        {
        }
    }
}
