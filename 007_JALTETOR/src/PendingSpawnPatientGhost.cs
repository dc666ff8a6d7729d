/*
 * A queued ghost spawn: which visitor definition to use and where to place it.
 */
using Unity.Entities;
using UnityEngine;
using UnityEngine.AI;

namespace JALTETOR
{
    public class PendingSpawnPatientGhost
    {
        public VisitorDefinition GhostDefinition;
        public Vector3 WorldPosition;
    }
}
