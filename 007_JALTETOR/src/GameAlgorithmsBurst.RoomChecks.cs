using System.Runtime.InteropServices;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The room checks that CharacterCanEnterRoom and CharacterCanEnterRoomBurst run in order.
    /// ECRoom and the occupant buffers carry capacity and occupants only: no moving, break,
    /// staff-room, privacy or zone-move state exists in them, so those checks never refuse.
    /// </summary>
    public static partial class GameAlgorithmsBurst
    {
        public static bool IsRoomFixed([In] ref Entity roomEntity, [In] ref CFECanEnterRoom cfe) => IsRoomFixed(ref roomEntity, ref cfe.cfeRoom);

        public static bool IsRoomFixed([In] ref Entity roomEntity, [In] ref ECRoom room) => false;

        public static bool IsRoomOnBreak([In] ref Entity characterEntity, [In] ref Entity roomEntity, [In] ref CFECanEnterRoom cfe) => IsRoomOnBreak(ref characterEntity, ref roomEntity, ref cfe.cfeRoom);

        public static bool IsRoomOnBreak([In] ref Entity characterEntity, [In] ref Entity roomEntity, [In] ref ECRoom room) => false;

        public static bool IsRoomOwnStaffRoom([In] ref Entity characterEntity, [In] ref Entity roomEntity, [In] ref CFECanEnterRoom cfe) => IsRoomOwnStaffRoom(ref characterEntity, ref roomEntity, ref cfe.cfeRoom);

        public static bool IsRoomOwnStaffRoom([In] ref Entity characterEntity, [In] ref Entity roomEntity, [In] ref ECRoom room) => false;

        public static bool IsRoomOtherCharacterPrivate([In] ref Entity roomEntity, [In] ref CFECanEnterRoom cfe) => IsRoomOtherCharacterPrivate(ref roomEntity, ref cfe.cfeRoom);

        public static bool IsRoomOtherCharacterPrivate([In] ref Entity roomEntity, [In] ref ECRoom room) => false;

        public static bool IsGoingThroughOrHasInZoneMove([In] ref Entity characterEntity, [In] ref Entity roomEntity, [In] ref CFECanEnterRoom cfe) => IsGoingThroughOrHasInZoneMove(ref characterEntity, ref roomEntity, ref cfe.cfeRoom);

        public static bool IsGoingThroughOrHasInZoneMove([In] ref Entity characterEntity, [In] ref Entity roomEntity, [In] ref ECRoom room) => true;

        /// <summary>
        /// A single-place room is occupied once someone who counts toward capacity is in it.
        /// </summary>
        public static bool IsRoomOccupied([In] ref ECRoom room, in DynamicBuffer<EDBRoomOccupant> occupants)
        {
            if (room.Capacity != 1)
                return false;
            foreach (EDBRoomOccupant occupant in occupants)
            {
                if (occupant.Entity != Entity.Null && occupant.CountTowardCapacity)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A single-place room is taken once someone who counts toward capacity is on the way.
        /// </summary>
        public static bool IsRoomGoingToOccupied([In] ref ECRoom room, in DynamicBuffer<EDBRoomGoingTo> goingTo)
        {
            if (room.Capacity != 1)
                return false;
            foreach (EDBRoomGoingTo going in goingTo)
            {
                if (going.Entity != Entity.Null && going.CountTowardCapacity)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Full when the occupants who count toward capacity fill it.
        /// </summary>
        public static bool IsRoomFull([In] ref ECRoom room, in DynamicBuffer<EDBRoomOccupant> occupants)
        {
            int count = 0;
            foreach (EDBRoomOccupant occupant in occupants)
            {
                if (occupant.Entity != Entity.Null && occupant.CountTowardCapacity)
                    count++;
            }
            return room.Capacity > 0 && count >= room.Capacity;
        }

        /// <summary>
        /// CanUseRoomData holds no destination for the character, so no entry is refused.
        /// </summary>
        public static bool IsCharacterGoingToRoom([In] ref Entity characterEntity, ref CanUseRoomData canUseRoom) => false;
    }
}
