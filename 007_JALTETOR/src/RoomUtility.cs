using BELLENO.Core.Logical;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Checks on rooms: construction and whether a character may use one.
    /// </summary>
    public static class RoomUtility
    {
        public static bool RoomIsUnderConstruction(RoomInstance room) => room != null && room.IsUnderConstruction;

        /// <summary>
        /// A room can be used through a claimable resource item; the requirements are met when
        /// the room is not under construction.
        /// </summary>
        public static CanUseRoomData CanCharacterUseRoom(EntityManager roomSpace, Entity character, Entity resourceItem, RoomDefinition definition, RoomInstance room, JALTETORManager.SimulationSingleton simulation, BeforeAfterElapse window)
        {
            var data = new CanUseRoomData();
            data.CanUse = room != null && ItemUtility.CanClaimItem(roomSpace, resourceItem, character);
            data.MeetsRequirements = data.CanUse && !RoomIsUnderConstruction(room);
            return data;
        }
    }
}
