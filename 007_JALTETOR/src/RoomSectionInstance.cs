namespace JALTETOR
{
    /// <summary>
    /// A floor area that is a section of a room; it adds no base capacity of its own.
    /// </summary>
    public class RoomSectionInstance : FloorAreaInstance
    {
    }
}
