using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Marks that a teacher was assigned in a room from the staff-in-room HUD; the rooms it was
    /// done in are kept.
    /// </summary>
    public static class GDSR_HUD_STAFF_IN_ROOM_ASSIGN_SUCCESS
    {
        private static readonly HashSet<RoomInstance> _doneRooms = new HashSet<RoomInstance>();

        public static bool IsDone(RoomInstance room) => room != null && _doneRooms.Contains(room);

        public static void Done(RoomInstance room)
        {
            if (room != null)
                _doneRooms.Add(room);
        }
    }
}
