/*
 * An ECS system placed in the event update group to run before ESDetermineActiveNodes; its
 * per-frame update does no work.
 */
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    [UpdateInGroup(typeof(UpdateEventGroup))]
    [UpdateBefore(typeof(ESDetermineActiveNodes))]
    public class ESRaiseAutoTransitions : SystemBase
    {
        private EntityQuery m_EntityQuery;

        protected override void OnUpdate()
        {
        }
    }
}
