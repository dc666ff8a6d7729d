using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Finds the instance that owns an entity.
    /// </summary>
    public class EntityHandlerService
    {
        public FloorAreaInstance GetFloorAreaInstanceFromEntity(Entity entity)
        {
            // Linear scan over every managed entity. Returns null when no floor area owns it.
            foreach (var managed in ManagedEntityDirectory.All)
                if (managed is FloorAreaInstance floorArea && floorArea.Entity == entity)
                    return floorArea;
            return null;
        }

        public RoomInstance GetRoomInstanceFromEntity(Entity entity)
        {
            var definitions = ServiceLocator.Instance.DefinitionsService;
            // Without a definitions service there are no rooms to search, so the result is null.
            if (definitions == null)
                return null;
            foreach (var room in definitions.GetAllRoomInstancesSpan())
                if (room.Entity == entity)
                    return room;
            return null;
        }
    }
}
