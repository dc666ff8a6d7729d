/*
 * Room modifier that adds an environment attribute amount to a room, scaled by its facility's
 * maintenance level. It records the amount per room and source so Remove takes back exactly that.
 * GetAttributeValue separately derives a value from an item's maintenance, raising it when
 * maintenance is below a start level.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using System.Runtime.InteropServices;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    [Serializable]
    public partial class RoomModifier_EnvironmentAttribute : RoomModifier
    {
        [SerializeField] private EnvironmentAttributeMap.Attribute _attribute;
        [SerializeField] private float _value;
        [SerializeField] private float _radiusInCells;
        [SerializeField] private float _startApplyingLevel;
        [SerializeField] private float _maintenanceMultiplier;
        // What Apply added to each room from each source; one modifier serves every room of its
        // definition.
        [NonSerialized] private Dictionary<(RoomInstance, Entity), float> _appliedValues;


        public EnvironmentAttributeMap.Attribute Attribute => _attribute;

        public RoomModifier_EnvironmentAttribute(EnvironmentAttributeModSpecData modSpecData)
        {
            InitFromModSpecData(modSpecData);
        }

        public void InitFromModSpecData(EnvironmentAttributeModSpecData modSpecData)
        {
            _attribute = modSpecData.Attribute;
            _value = modSpecData.Value;
            _radiusInCells = modSpecData.RadiusInCells;
            _startApplyingLevel = modSpecData.StartApplyingLevel;
            _maintenanceMultiplier = modSpecData.MaintenanceMultiplier;
        }

        /// <summary>
        /// When the room's facility is found, the base value is scaled by that facility's
        /// maintenance level: a value of 2 at level 0.5 gives 1. Otherwise the base value is used.
        /// Only a positive result is applied and recorded, so for a zero or negative result Remove
        /// finds no entry.
        /// </summary>
        public override void Apply(RoomInstance room, Entity source)
        {
            float value = _value;
            Facility facility = TycoonRuntime.World.FacilityManager.Get((int) room.FacilityID);
            if (facility != null)
            {
                var maintEntity = facility.OutputBuffer.OtherEntityFromEC<ECMaintenance>();
                value *= EntityAccessor.GetComponent<ECMaintenance>(maintEntity).Level.Value;
            }

            if (value > 0.0f)
            {
                // Applied first, then recorded in _appliedValues. The dictionary is created on the
                // first positive Apply and keyed by the room and source pair.
                ApplyAttribute(room, value);
                (_appliedValues ??= new Dictionary<(RoomInstance, Entity), float>())[(room, source)] = value;
            }
        }

        /// <summary>
        /// Takes away the scaled amount Apply added to the room from this source, if any.
        /// </summary>
        public override void Remove(RoomInstance room, Entity source)
        {
            if (_appliedValues != null && _appliedValues.Remove((room, source), out float appliedValue))
                ApplyAttribute(room, -appliedValue);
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

        public float GetAttributeValue(GameItemInstance roomItem)
        {
            float retValue = 0.0f;
            // Reads the item entity's ECMaintenance through a read-only lease and hands it to the
            // ref overload, whose result the callback writes into retValue. The empty using block
            // only scopes the lease.
            using (EntityAccessor.GetComponentReadOnlyLease<ECMaintenance>(roomItem.Entity, ref retValue, maintenance => GetAttributeValue(ref maintenance))) { }
            return retValue;
        }

        /// <summary>
        /// Below the start level the multiplier grows with the shortfall. With a start level of
        /// 0.8, maintenance of 0.5 and a factor of 2, it is 1 + 0.3 × 2 = 1.6, so a value of 5
        /// returns 8. At or above the start level the plain value is returned.
        /// </summary>
        public float GetAttributeValue([In] ref ECMaintenance maintenance)
        {
            float multiplier = 1.0f;
            if (maintenance.Level.Value < _startApplyingLevel)
            {
                multiplier *= (1.0f + ((_startApplyingLevel - maintenance.Level.Value) * _maintenanceMultiplier));
            }

            return _value * multiplier;
        }
    }
}
