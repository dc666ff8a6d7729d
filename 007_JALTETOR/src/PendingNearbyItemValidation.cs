/*
 * Records a world position waiting for validation, the time a nav mesh rebuild was requested and a
 * return-to-cursor flag.
 */
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    public class PendingNearbyItemValidation
    {
        public float NavMeshRebuildRequestTime;
        public Vector3 WorldPosition;
        public bool AllowReturnToCursor;
    }
}
