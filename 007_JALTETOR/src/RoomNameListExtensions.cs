using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Adds room names to a list of room keys.
    /// </summary>
    public static class RoomNameListExtensions
    {
        public static void AddRange(this List<int> roomKeys, IEnumerable<RoomName> roomNames)
        {
            foreach (var roomName in roomNames)
                roomKeys.Add(roomName);
        }
    }
}
