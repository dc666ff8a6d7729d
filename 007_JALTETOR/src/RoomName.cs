using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// A room's level name as the metagame keys its available rooms: as an int, the name's
    /// stable hash.
    /// </summary>
    public readonly struct RoomName
    {
        public readonly string Name;

        public RoomName(string name)
        {
            Name = name;
        }

        public static implicit operator int(RoomName roomName) => roomName.Name == null ? 0 : roomName.Name.GetStableHash();
    }
}
