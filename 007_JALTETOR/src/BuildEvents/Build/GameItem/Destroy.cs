using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    /// <summary>
    /// Sent when a game item is destroyed.
    /// </summary>
    public class Destroy : IGameEvent
    {
        public GameItemInstance Item;
    }
}
