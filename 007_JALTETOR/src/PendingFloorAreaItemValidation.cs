/*
 * Records a floor area waiting for validation and the time its nav mesh rebuild was requested.
 */
using Unity.Entities;
using UnityEngine;
using UnityEngine.AI;

namespace JALTETOR
{
    public class PendingFloorAreaItemValidation
    {
        public float NavMeshRebuildRequestTime;
        public FloorAreaInstance FloorArea;
    }
}
