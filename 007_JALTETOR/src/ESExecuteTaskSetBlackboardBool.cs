/*
 * Runs tasks whose data is an EDBTaskSetBlackboardBool element. It is the bool counterpart of
 * ESExecuteTaskSetBlackboardEntity and keeps the same node list cache, query and profiler marker
 * fields.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
    /// <summary>
    /// Both this system and the entity variant use OrderLast, so these attributes alone do not fix
    /// which of the two runs first.
    /// </summary>
    [UpdateInGroup(typeof(GooseSystemGroup), OrderLast = true)]
    public class ESExecuteTaskSetBlackboardBool : ESExecuteTask<EDBTaskSetBlackboardBool>, ISystemPauseWithGame
    {
        // --------------------------------------------------------------------------
        // TASK LOGIC
        // --------------------------------------------------------------------------

        private void Start(Entity graphEntity, in EDBTaskSetBlackboardBool task, ref EDBControlTask control)
        {
        }

        // --------------------------------------------------------------------------
        // BOILERPLATE
        // --------------------------------------------------------------------------

        private BELLENOList<Node> _candidatesCache;
        
        private EntityQuery _query;
        
        private ProfilerMarker _marker;
        
        protected override void UpdateAll()
        {
        }
    }
}
