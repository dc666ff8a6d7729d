/*
 * An IGameEvent payload carrying a single GameItemInstance reference in its Item field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    public class Registered : IGameEvent
    {
        public GameItemInstance Item;
    }
}
