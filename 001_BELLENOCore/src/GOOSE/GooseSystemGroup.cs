/*
 * Groups Goose systems, running them first within the presentation group.
 */
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    [UpdateInGroup(typeof(PresentationSystemGroup), OrderFirst = true)]
    public class GooseSystemGroup : ComponentSystemGroup
    {
    }
}
