/*
 * An IGameEvent payload carrying one GameItemInstance reference in its Item field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Cursor
{
    public class ItemPlacementPositionUpdated : IGameEvent
    {
        public GameItemInstance Item;
    }
}
