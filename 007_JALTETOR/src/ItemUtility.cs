using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Searches over the resource items of rooms.
    /// </summary>
    public static class ItemUtility
    {
        /// <summary>
        /// The first resource item of the rooms found from the space, with its room; Entity.Null
        /// when there is none. Rooms are not told apart by definition.
        /// </summary>
        public static Entity FindResourceItemForRoom(Entity space, RoomDefinition definition, out RoomInstance room)
        {
            room = null;
            foreach (var candidate in JALTETORManager.ECMainRoomSpace.DistanceFromStaff.FindRooms(space))
            {
                if (!ECLock.ECRoomInstance.TryGet(candidate, out var instance) || instance == null)
                    continue;
                if (!JALTETORManager.ECRoom.TryGetBufferReadOnly(candidate, out var items))
                    continue;
                foreach (var item in items)
                {
                    if (ECLock.ECResourceItem.Has(item.ResourceItem))
                    {
                        room = instance;
                        return item.ResourceItem;
                    }
                }
            }
            return Entity.Null;
        }

        /// <summary>
        /// Whether the character can claim the item: a resource item that still exists.
        /// </summary>
        public static bool CanClaimItem(EntityManager roomSpace, Entity item, Entity character) =>
            item != Entity.Null && ECLock.ECResourceItem.Has(item) && roomSpace.Exists(item);
    }
}
