using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The point in the GOOSE update after which the graphs made this frame are initialised; task
    /// systems that read fresh graphs order themselves after it.
    /// </summary>
    [UpdateInGroup(typeof(GooseSystemGroup))]
    [UpdateBefore(typeof(UpdateEventGroup))]
    public class ESInitialize_Graphs : ComponentSystemGroup
    {
    }
}
