/*
 * Starts pending enable-god-ray tasks in the same way as the disable system. Each control entry
 * whose Status is zero or below is passed to Start together with its matching EDBTaskEnableGodRay
 * element from the tasks buffer.
 */
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESExecuteTaskEnableGodRay : ESExecuteTask<EDBTaskEnableGodRay>, ISystemPauseWithGame
    {
        private EntityQuery m_GraphQuery;
        private ProfilerMarker m_Marker = new ProfilerMarker("TaskEnableGodRay");

        protected override void UpdateAll()
        {
            // Only chunks whose control buffer changed since the last run are processed, so graphs
            // with no new control writes are skipped.
            m_GraphQuery.SetChangedVersionFilterPersistent<EDBControlTask>();
            Entities
                .WithStoreEntityQueryInField(ref m_GraphQuery)
                .WithNone<EHasActiveGraph, EGraphAlwaysInactive>()
                .WithAny<EHasPlayerParent, EHasSceneParent, EDBWantsActiveIfPlayerInProximityTimer>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskEnableGodRay> tasks) =>
                {
                    for (var i = 0; i < taskControls.Length; i = i + 1)
                    {
                        var task = taskControls[i];
                        if (task.Status > 0)
                        {
                            continue;
                        }
                        // IdxInGOOSEDataBuffer on the control entry selects the matching task
                        // element. For example, index 2 passes tasks[2] by reference to Start.
                        Start(graphEntity, tasks.ElementAt(task.IdxInGOOSEDataBuffer), ref task);
                        // Stores the modified copy back so the status change persists in the
                        // buffer.
                        taskControls[i] = task;
                    }
                }).ScheduleParallel();
            return;
        }

        private static void Start(Entity graphEntity, in EDBTaskEnableGodRay task, ref EDBControlTask control)
        {
            // The cast goes through ExecStatus because the Status field is typed TaskStatus.
            control.Status = (TaskStatus) ExecStatus.Running;
        }
    }
}
