/*
 * Runs in parallel over graph entities that lack a next-update control flag. For each graph that
 * BeginExecute allows to run, it marks the graph as running, hands the first tutorial advisor task
 * to Start, and closes the step with FinishExecute.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESExecuteTaskShowTutorialAdvisor : ESExecuteTask<EDBTaskShowTutorialAdvisor>
    {
        protected override void UpdateAll()
        {
            Entities
                .WithName("ESExecuteTaskShowTutorialAdvisor")
                .WithNone<EDBControlTask_SystemNextUpdate>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskShowTutorialAdvisor> tasks) =>
                {
                    // BeginExecute decides from the graph state and task controls whether this
                    // update runs; the task count is passed in.
                    if (ExecutorUtil.BeginExecute(graph, ref taskControls, tasks.Length))
                    {
                        graph.GraphStatus = GraphStatus.Running;
                        // ElementAt returns a ref so Start can change the control in place;
                        // indexing element 0 needs each buffer to hold at least one entry.
                        Start(graphEntity, tasks[0], ref taskControls.ElementAt(0));
                        // Passes 1 because one task was started.
                        ExecutorUtil.FinishExecute(ref taskControls, 1);
                    }
                })
                .ScheduleParallel();
        }

        static void Start(
            Entity graphEntity,
            in EDBTaskShowTutorialAdvisor task,
            ref EDBControlTask control)
        {
          
        }
    }
}
