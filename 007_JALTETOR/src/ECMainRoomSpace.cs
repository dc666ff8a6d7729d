using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The main room space of the campus, and its rooms as seen from the staff.
    /// </summary>
    public class ECMainRoomSpace
    {
        public readonly RoomSearch DistanceFromStaff = new RoomSearch();

        /// <summary>
        /// Finds the rooms: the entities of the default world that carry ECRoom.
        /// </summary>
        public class RoomSearch
        {
            public IEnumerable<Entity> FindRooms(Entity world)
            {
                var rooms = new List<Entity>();
                var ecsWorld = Unity.Entities.World.DefaultGameObjectInjectionWorld;
                if (ecsWorld == null)
                    return rooms;
                var manager = ecsWorld.EntityManager;
                foreach (var entity in manager.GetAllEntities())
                    if (manager.HasComponent<ECRoom>(entity))
                        rooms.Add(entity);
                return rooms;
            }
        }
    }
}
