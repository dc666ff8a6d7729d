using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Sends characters to a room space: keeps each character's destination room and item.
    /// </summary>
    public class GOOSEPathAgent
    {
        private readonly Dictionary<Entity, (Entity Room, Entity Item)> _destinations = new Dictionary<Entity, (Entity, Entity)>();

        /// <summary>
        /// False when the room or the item is missing.
        /// </summary>
        public bool SetRoomSpaceDestination(JALTETORManager.SimulationSingleton simulation, Entity character, Entity room, Entity item)
        {
            if (room == Entity.Null || item == Entity.Null)
                return false;
            _destinations[character] = (room, item);
            return true;
        }
    }
}
