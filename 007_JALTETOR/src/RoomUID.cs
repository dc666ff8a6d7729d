namespace JALTETOR;

/// <summary>
/// Identifies a room by its number; UNKNOWN stands for no room.
/// </summary>
public struct RoomUID
{
	public static readonly RoomUID UNKNOWN = new RoomUID { RoomNumber = -1 };

	public int RoomNumber;
}
