using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Helpers over character entities: the player a character belongs to, path distances.
    /// </summary>
    public static class CharacterInstanceUtility
    {
        private static readonly PlayerInstance _localPlayer = new PlayerInstance();

        /// <summary>
        /// The player the character belongs to; every character belongs to the local player
        /// (number 0).
        /// </summary>
        public static PlayerInstance GetPlayerInstance(Entity character, ECLookup<ECCharacter> characters) => _localPlayer;

        /// <summary>
        /// The path length from the position to the room: the straight
        /// line to the room's origin.
        /// </summary>
        public static float CalculatePathDistance(Entity character, Entity room, Vector3 position)
        {
            var rooms = ECLock.ECRoomInstance;
            if (!rooms.TryGet(room, out var instance) || instance == null)
                return float.MaxValue;
            var origin = instance.Origin;
            return Vector3.Distance(position, new Vector3(origin.x, origin.y, origin.z));
        }

        /// <summary>
        /// A player: its number and the log of what its characters do.
        /// </summary>
        public class PlayerInstance
        {
            public int PlayerNumber;
            public ActivityLog ActivityLogger = new ActivityLog();
        }

        public class ActivityLog
        {
            public void LogSafe(string message) => Debug.Log(message);
        }
    }
}
