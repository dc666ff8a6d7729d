/*
 * An IGameEvent payload with one field, Item, holding a game item instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    public class Removed : IGameEvent
    {
        public GameItemInstance Item;
    }
}
