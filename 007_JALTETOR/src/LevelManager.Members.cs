using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    public partial class LevelManager
    {
        /// <summary>
        /// The types of the rooms the entity is in: empty when it is in none.
        /// </summary>
        public List<HouseRoom> GetRoomType(Entity entity)
        {
            var roomTypes = new List<HouseRoom>();
            RoomInstance room = ECRoomOccupant.GetRoomIn(entity);
            if (room != null)
                roomTypes.Add((HouseRoom)room.RoomType);
            return roomTypes;
        }
    }
}
