using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The component on a room's entity that lists the entities placed in the room.
    /// </summary>
    public class RoomItemHandler : IComponentData
    {
        public List<Entity> PlacedItemEntities = new List<Entity>();
    }
}
