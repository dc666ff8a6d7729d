/*
 * An IGameEvent payload with a single field, Room, holding a room instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class Built : IGameEvent
    {
        public RoomInstance Room;
    }
}
