/*
 * An IGameEvent payload pairing a floor area with both its old and new RoomPrestige.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class PrestigeChanged : IGameEvent
    {
        public FloorAreaInstance FloorArea;
        public RoomPrestige OldPrestige;
        public RoomPrestige NewPrestige;
    }
}
