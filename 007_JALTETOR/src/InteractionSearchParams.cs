#nullable enable

using BELLENO.Core.GOOSE;
using Unity.IL2CPP.CompilerServices;
using Unity.Entities;
using Unity.Mathematics;
using Vector3 = Unity.Mathematics.float3;

namespace JALTETOR
{
    /// <summary>
    /// Runtime search filter; entity fields hold raw entities, unlike the serializable blittable
    /// form.
    /// </summary>
    public struct InteractionSearchParams
    {
        // for story involvement and DrivingAlgorithmScript
        public InteractionTag Tags;
        public int Hash;

        // temporary, for checking multiple tags/hash only at one step at a time
        public InteractionTag TagsMultiplied;
        /// <summary>
        /// Weight applied while checking TagsMultiplied.
        /// </summary>
        public float TagMultiplier;

        // location parameters
        public SearchLocation Location;
        public Entity InItem;
        public Entity InRoom;
        public bool IncludeSubRooms; // in structures or zones, include subzones or substructures recursively

        /// <summary>
        /// Centre for the WithinDistance check.
        /// </summary>
        public Vector3 Position;
        public Entity RoomFrom; // for checking extra location distance if not actually IN the room
        public float WithinDistance;

        /// <summary>
        /// Interaction to leave out of the search.
        /// </summary>
        public Entity Ignore;
        //if not null this is an instruction to ignore an interaction this character has started before
        
        public Entity IgnoreLastStarted;

        /// <summary>
        /// Comment below: an ignored interaction that is still best is not ignored.
        /// </summary>
        public bool OnlyBetterThanIgnore;
        //if this is set and the ignored interaction is not set true in the IDsOfPreviouslyIgnored array, we stop the search - note that if a
        //previously ignored interaction is still best, it will not be ignored in this circumstance.

        public long WithinAssignmentItemDefID;
    }
}
