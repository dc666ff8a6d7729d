/*
 * Definition for vehicle arrivals: an integer capacity, an array of addressable GameObject
 * references for the vehicles, selection settings for drop-off and after departure, and the Create
 * factory that turns an Entity into an ArrivalMethod.
 */
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class ArrivalMethodDefinition_Vehicle : ArrivalMethodDefinition
    {
        public int MaxCapacity;

        public AssetReferenceT<GameObject>[] Vehicles;

        public bool PreventSelectionDuringDropOff;

        public float SelectabilityDelayAfterDeparture;
        
        public override ArrivalMethod Create(Entity entity)
        {
            return null;
        }
    }
}
