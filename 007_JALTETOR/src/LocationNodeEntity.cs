namespace JALTETOR
{
    /// <summary>
    /// A location node, in the room that holds it.
    /// </summary>
    public class LocationNodeEntity
    {
        public RoomInstance RoomInstance { get; set; }
    }
}
