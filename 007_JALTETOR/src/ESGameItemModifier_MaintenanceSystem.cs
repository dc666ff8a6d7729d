/*
 * Each update advances every maintained entity's timer by the frame delta. It records, through a
 * command buffer played back at the end of simulation, whether the entity is due for maintenance:
 * non-zero means due and zero means not due. A zero timestamp counts as due and is not advanced.
 */
using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR
{
    public class ESGameItemModifier_MaintenanceSystem : SystemBase, ISystemPauseWithGame
    {
        protected override void OnCreate()
        {
            this._barrier = base.World.GetOrCreateSystem<EndSimulationEntityCommandBufferSystem>();
        }

        protected override void OnUpdate()
        {
            // A parallel writer is needed because the job is scheduled in parallel;
            // entityInQueryIndex serves as its sort key.
            EntityCommandBuffer.ParallelWriter commandBuffer = this._barrier.CreateCommandBuffer().AsParallelWriter();
            float deltaTime = this.Time.DeltaTime;
            float currentTime = (float)base.Time.ElapsedTime;
            Entities.ForEach((Entity entity, int entityInQueryIndex, ref ECMaintenance maintenance, in ECGameItemModifier_Maintenance modifier) =>
            {
                // A single non-zero index is stored as the shared marker for due items; zero means
                // not due.
                int sharedIndex = 1;
                var dirty = maintenance.timeStamp == 0u;
                if (!dirty)
                {
                    // Example: with time 5, timestamp 4.9 and delta 0.2, the sum 5.1 exceeds 5, so
                    // the entity is due and its timestamp resets to zero.
                    if (maintenance.timeStamp + deltaTime > modifier.time)
                    {
                        dirty = true;
                        maintenance.timeStamp = 0;
                    }
                    else
                        maintenance.timeStamp += nfloat.FromF(deltaTime);
                }

                commandBuffer.SetSharedComponent<MMaintenance_NeedsUpdate>(entityInQueryIndex, entity,
                    new MMaintenance_NeedsUpdate
                    {
                        value = dirty ? (uint)sharedIndex : 0
                    });
            }).ScheduleParallel();
            // The barrier waits for this job before it plays back the buffer.
            this._barrier.AddJobHandleForProducer(this.Dependency);
        }

        private EndSimulationEntityCommandBufferSystem _barrier;
    }
}
