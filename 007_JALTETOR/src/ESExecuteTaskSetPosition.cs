/*
 * Parallel system for set-position tasks: for each graph entity tagged ESRunningTask, the task
 * chosen by its first control entry is passed to Start.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESExecuteTaskSetPosition : ESExecuteTask<EDBTaskSetPosition>, ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
            if (!base.DidAnythingRunThisFrame())
            {
                return;
            }
            Entities
                .WithAll<ESRunningTask>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskSetPosition> tasks) =>
                {
                    EDBTaskSetPosition task = tasks[taskControls[0].Index];
                    // ElementAt returns a reference into the buffer, so any change Start makes to
                    // control is written to the buffer itself, not a copy.
                    Start(graphEntity, in task, ref taskControls.ElementAt(0));
                })
                .ScheduleParallel();
        }

        private static void Start(Entity graphEntity, in EDBTaskSetPosition task, ref EDBControlTask control)
        {
        }
    }
}
