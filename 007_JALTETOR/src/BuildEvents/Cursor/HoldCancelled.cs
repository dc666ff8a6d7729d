using BELLENO.Core;

namespace JALTETOR.BuildEvents.Cursor
{
    /// <summary>
    /// Sent when a cursor hold is cancelled before it completes.
    /// </summary>
    public class HoldCancelled : IGameEvent
    {
    }
}
