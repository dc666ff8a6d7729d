/*
 * An IGameEvent payload naming, through its Room field, one room instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.RoomDigSite
{
    public class HeightResetComplete : IGameEvent
    {
        public RoomInstance Room;
    }
}
