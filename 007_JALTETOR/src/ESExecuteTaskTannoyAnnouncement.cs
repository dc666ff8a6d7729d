/*
 * Parallel system over graph entities without a next-update control flag. When BeginExecute allows
 * it, it sets the graph to running and passes the first tannoy announcement task and its control
 * to Start before FinishExecute.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESExecuteTaskTannoyAnnouncement : ESExecuteTask<EDBTaskTannoyAnnouncement>
    {
        protected override void UpdateAll()
        {
            Entities
                .WithName("ESExecuteTaskTannoyAnnouncement")
                .WithNone<EDBControlTask_SystemNextUpdate>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskTannoyAnnouncement> tasks) =>
                {
                    // The gate on graph state and controls; tasks.Length supplies the task count.
                    if (ExecutorUtil.BeginExecute(graph, ref taskControls, tasks.Length))
                    {
                        graph.GraphStatus = GraphStatus.Running;
                        // The argument order differs from the tutorial executor: task, control
                        // ref, then entity ref. Only index 0 is used, so both buffers need one
                        // entry.
                        Start(tasks[0], ref taskControls.ElementAt(0), ref graphEntity);
                        // Count 1 matches the single task handled above.
                        ExecutorUtil.FinishExecute(ref taskControls, 1);
                    }
                })
                .ScheduleParallel();
        }

        static void Start(in EDBTaskTannoyAnnouncement task, ref EDBControlTask control, ref Entity graphEntity)
        {
        }
    }
}
