using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    /// <summary>
    /// Sent when placing a game item is cancelled.
    /// </summary>
    public class Cancel : IGameEvent
    {
    }
}
