/*
 * An IGameEvent payload carrying just the GameItemInstance held in its Item field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    public class UpgradeComplete : IGameEvent
    {
        public GameItemInstance Item;
    }
}
