/*
 * An IGameEvent payload whose only data is one RoomInstance stored in Room.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class Sell : IGameEvent
    {
        public RoomInstance Room;
    }
}
