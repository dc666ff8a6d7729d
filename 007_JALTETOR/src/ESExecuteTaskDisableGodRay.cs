/*
 * Moves each pending disable-god-ray task to Running. UpdateAll visits graph entities that lack
 * EHasActiveGraph and EGraphAlwaysInactive and carry a player parent, a scene parent or a
 * proximity timer. It then sets Running through Start on every control entry whose Status is not
 * above zero.
 */
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteTaskDisableGodRay : ESExecuteTask<EDBTaskDisableGodRay>, ISystemPauseWithGame
    {
        private EntityQuery m_GraphQuery;
        private ProfilerMarker m_Marker = new ProfilerMarker("TaskDisableGodRay");

        protected override void UpdateAll()
        {
            // With this persistent change filter, only chunks whose EDBControlTask buffer was
            // written since this system last ran are visited.
            m_GraphQuery.SetChangedVersionFilterPersistent<EDBControlTask>();
            Entities
                .WithStoreEntityQueryInField(ref m_GraphQuery)
                .WithNone<EHasActiveGraph, EGraphAlwaysInactive>()
                .WithAny<EHasPlayerParent, EHasSceneParent, EDBWantsActiveIfPlayerInProximityTimer>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskDisableGodRay> tasks) =>
                {
                    for (var i = 0; i < taskControls.Length; i = i + 1)
                    {
                        var task = taskControls[i];
                        if (task.Status > 0)
                        {
                            continue;
                        }
                        Start(ref task);
                        // The buffer indexer returns a copy, so without this write-back the
                        // Running status would be lost.
                        taskControls[i] = task;
                    }
                }).ScheduleParallel();
            return;
        }

        private static void Start(ref EDBControlTask control)
        {
            control.Status = (TaskStatus) ExecStatus.Running;
        }
    }
}
