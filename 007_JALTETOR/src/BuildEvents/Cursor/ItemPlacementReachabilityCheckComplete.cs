/*
 * An IGameEvent payload pairing a game item instance with a Succeeded flag.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Cursor
{
    public class ItemPlacementReachabilityCheckComplete : IGameEvent
    {
        public GameItemInstance Item;
        public bool Succeeded;
    }
}
