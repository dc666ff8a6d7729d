using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Warps a character near a position (or out of a room, when one is given) within a radius.
    /// </summary>
    public class ActionWarpNearPosition
    {
        public readonly RoomInstance Room;
        public readonly Vector3 Position;
        public readonly float Radius;
        public readonly bool Immediate;
        public bool StopActionOnArrival;

        public ActionWarpNearPosition(RoomInstance room, Vector3 position, float radius, bool immediate)
        {
            Room = room;
            Position = position;
            Radius = radius;
            Immediate = immediate;
        }
    }
}
