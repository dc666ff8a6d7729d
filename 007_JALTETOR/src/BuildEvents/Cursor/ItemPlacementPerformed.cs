using BELLENO.Core;

namespace JALTETOR.BuildEvents.Cursor
{
    /// <summary>
    /// Sent when the player places the item being positioned.
    /// </summary>
    public class ItemPlacementPerformed : IGameEvent
    {
    }
}
