using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// One order queued on a character; UseRoom sends them to use a room.
    /// </summary>
    public struct Order : IBufferElementData
    {
        public bool UseRoom;
    }
}
