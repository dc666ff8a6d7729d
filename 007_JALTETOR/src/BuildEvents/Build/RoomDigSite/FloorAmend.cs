/*
 * An IGameEvent payload carrying one RoomInstance reference in its Room field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.RoomDigSite
{
    public class FloorAmend : IGameEvent
    {
        public RoomInstance Room;
    }
}
