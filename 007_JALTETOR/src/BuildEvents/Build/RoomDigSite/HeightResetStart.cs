/*
 * An IGameEvent payload with one field, Room, holding a room instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.RoomDigSite
{
    public class HeightResetStart : IGameEvent
    {
        public RoomInstance Room;
    }
}
