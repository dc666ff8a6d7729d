/*
 * An IGameEvent payload carrying just the RoomInstance held in its Room field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.RoomDigSite
{
    public class ItemsGenerated : IGameEvent
    {
        public RoomInstance Room;
    }
}
