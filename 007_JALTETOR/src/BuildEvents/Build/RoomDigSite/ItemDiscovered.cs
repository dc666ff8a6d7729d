/*
 * An IGameEvent payload whose only data is the GameItemInstance in its Item field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.RoomDigSite
{
    public class ItemDiscovered : IGameEvent
    {
        public GameItemInstance Item;
    }
}
