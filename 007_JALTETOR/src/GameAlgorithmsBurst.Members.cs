using System.Linq;
using Unity.Entities;

namespace JALTETOR
{
    public static partial class GameAlgorithmsBurst
    {
        /// <summary>
        /// Whether the campus has the room with this id and places are left in it.
        /// </summary>
        public static bool IsRoomFree(int roomID, int extraOccupants, ref CanUseRoomData canUseRoom, in ComponentDataFromEntity<ECRoom> roomComponents, in BufferFromEntity<EDBRoomGoingTo> goingToBuffer, in BufferFromEntity<EDBRoomOccupant> occupantsBuffer)
        {
            RoomInstance room = CampusState.Get()?.GetRoomList().FirstOrDefault(r => r.ID == roomID);
            return room != null && !room.IsSoldOut();
        }
    }
}
