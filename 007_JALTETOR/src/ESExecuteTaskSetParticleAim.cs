/*
 * Parallel system for particle-aim tasks: each running graph entity reads its current task from
 * its buffer and hands it to Start with a writable reference to its first control entry.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    public partial class ESExecuteTaskSetParticleAim : ESExecuteTask<EDBTaskSetParticleAim>, ISystemPauseWithGame
    {
        protected override void UpdateAll()
        {
            // No job is scheduled on frames where the base class's DidAnythingRunThisFrame returns
            // false.
            if (!base.DidAnythingRunThisFrame())
            {
                return;
            }
            Entities
                .WithAll<ESRunningTask>()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskSetParticleAim> tasks) =>
                {
                    // The first control entry's Index picks the task element, e.g. Index 2 reads
                    // tasks[2].
                    EDBTaskSetParticleAim task = tasks[taskControls[0].Index];
                    Start(graphEntity, in graph, in task, ref taskControls.ElementAt(0));
                })
                .ScheduleParallel();
        }

        private static void Start(Entity graphEntity, in ECGraph graph, in EDBTaskSetParticleAim task, ref EDBControlTask control)
        {
        }
    }
}
