/*
 * An IGameEvent payload whose only data is the GameItemInstance in Item.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    public class Purchased : IGameEvent
    {
        public GameItemInstance Item;
    }
}
