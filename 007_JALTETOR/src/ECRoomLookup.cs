using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The rooms' ECRoom components, with the buffer of resource items each room offers for use.
    /// </summary>
    public class ECRoomLookup : ECLookup<ECRoom>
    {
        private readonly ECBufferLookup<ECUseRoom> _useRoom = new ECBufferLookup<ECUseRoom>();

        public bool TryGetBufferReadOnly(Entity room, out DynamicBuffer<ECUseRoom> buffer) => _useRoom.TryGetBufferReadOnly(room, out buffer);
    }
}
