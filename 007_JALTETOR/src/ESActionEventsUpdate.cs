using Unity.Entities;
using BELLENO.Core.GOOSE;
using BELLENO;
using BELLENO.Core;

namespace JALTETOR
{
    public class ESActionEventsUpdate : ESActionUpdateSystem, ISystemDebugPauseWithGame
    {
        private ComponentDataFromEntity<ECGraph> m_cfeGraphs;
        private ComponentDataFromEntity<ECGraphComplete> m_cfeGraphCompletes;

        protected override void OnCreate()
        {
            base.OnCreate();
            m_cfeGraphs = GetComponentDataFromEntity<ECGraph>();
            m_cfeGraphCompletes = GetComponentDataFromEntity<ECGraphComplete>();
        }

        /// <summary>
        /// Keeps scripted actions up to date but skips any whose graph already finished this frame.
        /// </summary>
        protected override void Update(EntityCommandBuffer ecb)
        {
            // Lookups must be refreshed every frame before use, or they point at stale chunk data.
            m_cfeGraphs.Update(this);
            m_cfeGraphCompletes.Update(this);
            // Copied into a local so the lambda can capture it; it is marked read-only because
            // nothing writes completions here.
            ComponentDataFromEntity<ECGraphComplete> graphCompletes = m_cfeGraphCompletes;
            Entities.WithReadOnly(graphCompletes).ForEach((Entity actionEntity, in ECAction action, in ECActionEvents actionData) =>
            {
                // Zero or negative Time and Coordinate both mean a player-driven action.
                if (actionData.Time <= 0 && actionData.Coordinate <= 0)
                    return;  // This is a player driven event and therefore doesn't belong here
                // For actions that have executed this frame no need to re-execute in the UPDATE stage, just skip and return
                if (graphCompletes.HasComponent(actionEntity))
                    return;
            }).Run();
        }
    }
}
