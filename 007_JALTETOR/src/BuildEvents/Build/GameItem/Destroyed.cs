using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    /// <summary>
    /// Sent once a game item has been destroyed.
    /// </summary>
    public class Destroyed : IGameEvent
    {
        public GameItemInstance Instance;
    }
}
