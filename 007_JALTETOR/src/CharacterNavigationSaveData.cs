/*
 * Value struct saving a character's navigation: whether it is navigating, a target position and
 * single-float rotation, arrival distance, capacity and kinematic flags, and last teleport time.
 */
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
    public struct CharacterNavigationSaveData
    {
        public bool IsNavigating;

        public float3 EndPosition;

        public float EndRotation;

        public float ArrivalDistance;

        public bool CountTowardsCapacity;

        public bool KinematicBase;

        public bool KinematicSuper;

        public float LastTeleportTime;
    }
}
