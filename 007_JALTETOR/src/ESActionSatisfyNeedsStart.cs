/*
 * Starts satisfy-needs actions as a start system. Its Update takes an entity command buffer, so
 * entity changes are recorded for later playback.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class ESActionSatisfyNeedsStart : ESActionStartSystem, ISystemDebugPauseWithGame
    {
        private EntityQuery _entityQuery;
        private ProfilerMarker _profilerMarker;

        protected override void Update(EntityCommandBuffer ecb)
        {
        }
    }
}
