using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Look-ups on the floor areas of the current campus.
    /// </summary>
    public static class FloorUtils
    {
        /// <summary>
        /// The room whose floor area covers the given world tile, or null.
        /// </summary>
        public static RoomInstance GetRoom(Vector2Int tile)
        {
            CampusState campusState = CampusState.Get();
            if (campusState == null)
            {
                return null;
            }
            foreach (FloorAreaInstance floorArea in campusState.FloorAreas)
            {
                if (floorArea.Room == null)
                {
                    continue;
                }
                foreach (DragArea area in floorArea.Child.Areas)
                {
                    Vector2Int local = tile - floorArea.Id;
                    if (local.x >= area.Min.x && local.y >= area.Min.y && local.x < area.Min.x + area.Size.x && local.y < area.Min.y + area.Size.y)
                    {
                        return floorArea.Room;
                    }
                }
            }
            return null;
        }
    }
}
