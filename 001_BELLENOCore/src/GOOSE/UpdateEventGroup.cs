using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The GOOSE systems that raise graph events and transitions, run inside GooseSystemGroup.
    /// </summary>
    [UpdateInGroup(typeof(GooseSystemGroup))]
    public class UpdateEventGroup : ComponentSystemGroup
    {
    }
}
