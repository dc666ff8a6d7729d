/*
 * An IGameEvent payload pairing a room instance with an AllowPersistItemPlacement flag.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class RemovePending : IGameEvent
    {
        public RoomInstance Room;
        public bool AllowPersistItemPlacement;
    }
}
