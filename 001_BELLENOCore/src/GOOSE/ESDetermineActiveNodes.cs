using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The point in the event update group after which the graphs' active nodes are settled for
    /// the frame; systems that raise transitions order themselves before it.
    /// </summary>
    [UpdateInGroup(typeof(UpdateEventGroup))]
    public class ESDetermineActiveNodes : ComponentSystemGroup
    {
    }
}
