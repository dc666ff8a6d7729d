/*
 * An IGameEvent payload carrying just the RoomInstance held in its Room field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class Removed : IGameEvent
    {
        public RoomInstance Room;
    }
}
