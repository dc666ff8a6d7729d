using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The room lookups that GameAlgorithmsBurst.CharacterCanEnterRoomBurst reads: the room data,
    /// its occupants and the characters going to it. A struct copied by value into jobs, so Update
    /// must run on the copy that is used.
    /// </summary>
    public struct CFECanEnterRoom
    {
        [ReadOnly]
        public ComponentDataFromEntity<ECRoom> Rooms;
        [ReadOnly]
        public BufferFromEntity<EDBRoomOccupant> Occupants;
        [ReadOnly]
        public BufferFromEntity<EDBRoomGoingTo> GoingTo;

        /// <summary>
        /// The room being checked, with its buffers, as read from the lookups.
        /// </summary>
        public ECRoom cfeRoom;
        public DynamicBuffer<EDBRoomOccupant> occupants;
        public DynamicBuffer<EDBRoomGoingTo> roomGoingTo;

        public CFECanEnterRoom(SystemBase system)
        {
            Rooms = system.GetComponentDataFromEntity<ECRoom>(isReadOnly: true);
            Occupants = system.GetBufferFromEntity<EDBRoomOccupant>(isReadOnly: true);
            GoingTo = system.GetBufferFromEntity<EDBRoomGoingTo>(isReadOnly: true);
            cfeRoom = default;
            occupants = default;
            roomGoingTo = default;
            _system = system;
        }

        public void Update(SystemBase system)
        {
            Rooms.Update(system);
            Occupants.Update(system);
            GoingTo.Update(system);
        }

        public bool HasComponent(Entity arg0) => default;

        // The system the lookups were made for.
        private SystemBase _system;

        /// <summary>
        /// A read-only lookup of T as of now, made through the system.
        /// </summary>
        public ComponentDataFromEntity<T> GetComponentDataFromEntity<T>() where T : struct, IComponentData
            => _system.GetComponentDataFromEntity<T>(true);
    }
}
