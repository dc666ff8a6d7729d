/*
 * An IGameEvent payload naming, through its Item field, one game item instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    public class RequestUpgrade : IGameEvent
    {
        public GameItemInstance Item;
    }
}
