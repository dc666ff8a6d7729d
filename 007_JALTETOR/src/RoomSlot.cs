namespace JALTETOR;

/// <summary>
/// A place a character holds in a room.
/// </summary>
public class RoomSlot
{
    public RoomInstance Owner;
}
