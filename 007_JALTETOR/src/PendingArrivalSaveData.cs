/*
 * Saved record of a character due to arrive; Destination is nullable, so it can be left unset.
 */
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public struct PendingArrivalSaveData
    {
        public int CharacterID;
        public int DefinitionID;
        public float ArrivalTime;
        public Vector3? Destination;
    }
}
