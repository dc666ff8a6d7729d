namespace JALTETOR
{
    /// <summary>
    /// A door room of a blueprint, with the template it was built from.
    /// </summary>
    public class DoorRoomInstance : RoomInstance
    {
        public RoomTemplate RoomTemplate;

        public RoomTemplate GetRoomTemplate() => RoomTemplate;
    }
}
