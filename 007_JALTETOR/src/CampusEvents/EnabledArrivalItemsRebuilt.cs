using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
    /// <summary>
    /// Sent when the set of enabled arrival items has been rebuilt.
    /// </summary>
    public class EnabledArrivalItemsRebuilt : IGameEvent
    {
    }
}
