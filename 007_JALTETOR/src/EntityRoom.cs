using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The link from a timetable and timeline pair to the room entity they belong to.
    /// </summary>
    public class EntityRoom
    {
        public Entity Entity { get; set; }
    }
}
