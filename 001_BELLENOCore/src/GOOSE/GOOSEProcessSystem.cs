using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The GOOSE systems that execute the graphs' tasks and transitions, after the events of the
    /// frame are raised.
    /// </summary>
    [UpdateInGroup(typeof(GooseSystemGroup))]
    [UpdateAfter(typeof(UpdateEventGroup))]
    public class GOOSEProcessSystem : ComponentSystemGroup
    {
    }
}
