using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// One room ID in a buffer of rooms.
/// </summary>
public struct EDBRooms : IBufferElementData
{
	public int RoomID;
}
