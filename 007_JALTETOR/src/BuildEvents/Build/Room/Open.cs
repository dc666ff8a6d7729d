/*
 * An IGameEvent payload with one field, Room, holding a room instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class Open : IGameEvent
    {
        public RoomInstance Room;
    }
}
