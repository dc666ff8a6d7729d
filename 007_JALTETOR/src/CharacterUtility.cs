using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Searches over characters.
    /// </summary>
    public static class CharacterUtility
    {
        /// <summary>
        /// The characters a staff placement driver has placed; no driver places anyone in this
        /// build, so none.
        /// </summary>
        public static List<Entity> FindAllCharactersAssignedToStaffPlacementDriver(ECMainRoomSpace.RoomSearch rooms, Entity character) => new List<Entity>();
    }
}
