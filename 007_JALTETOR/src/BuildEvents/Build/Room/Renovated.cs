/*
 * An IGameEvent payload with a single field, Room, holding a room instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class Renovated : IGameEvent
    {
        public RoomInstance Room;
    }
}
