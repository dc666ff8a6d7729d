/*
 * Bundles the read-only lookups a room-scoring step needs into one struct that can be copied into
 * a job: per-entity component lookups for transforms, character occupancy and character
 * attributes, per-entity buffer lookups for room scores, rooms being headed to and room occupants,
 * and native arrays of room transforms, entities and room components. Every field carries
 * [ReadOnly], so Unity's job safety checks let several readers share them at once.
 */
using Unity.Assertions;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;

namespace JALTETOR
{
    public struct CFEActionRoomScore
    {
        [ReadOnly]
        public ComponentDataFromEntity<ECTransform> CFETransform;

        [ReadOnly]
        public BufferFromEntity<EDBAttributeScore> DBFERoomScores;

        [ReadOnly]
        public BufferFromEntity<EDBRoomGoingTo> DBFERoomGoingTo;

        [ReadOnly]
        public BufferFromEntity<EDBRoomOccupant> DBFERoomOccupants;

        [ReadOnly]
        public ComponentDataFromEntity<ECRoomOccupant> CFECharacterOccupant;

        [ReadOnly]
        public ComponentDataFromEntity<ECCharacterAttributes> CFECharacterAttributes;

        [ReadOnly]
        public NativeArray<ECTransform> RoomsTransform;

        [ReadOnly]
        public NativeArray<Entity> RoomsEntity;

        [ReadOnly]
        public NativeArray<ECRoom> RoomsComponent;

        public CFEActionRoomScore(SystemBase system) : this()
        {
        }

        public CFEActionRoomScore UpdateAndReturn(SystemBase system)
        {
            CFEActionRoomScore result = default;
            return result;
        }

        public void Dispose()
        {
        }
    }
}
