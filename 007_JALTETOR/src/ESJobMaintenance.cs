/*
 * Removes the managed-entity reference from character entities when the referenced entity has
 * index and version both zero but does not equal Entity.Null. The check runs as a scheduled job,
 * and removals are queued in a command buffer from the end-of-simulation barrier, which applies
 * them later in the frame.
 */
using Unity.Collections;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using static OSPublicAPI;

namespace JALTETOR
{
    public partial class ESJobMaintenance : SystemBase, ISystemPauseWithGame
    {
        //BARRIERS
        private EndSimulationEntityCommandBufferSystem _barrier;


        protected override void OnCreate()
        {
            base.OnCreate();
            _barrier = World.GetOrCreateSystem<EndSimulationEntityCommandBufferSystem>();
        }


        protected override void OnUpdate()
        {
            // A scheduled job cannot remove components directly, so removals are recorded here for
            // the barrier to play back.
            EntityCommandBuffer commandBuffer = _barrier.CreateCommandBuffer();

            Entities.ForEach((Entity owner, in ECManagedEntityRef managedEntity, in ECCharacterAttributes attributes) =>
            {
                if (managedEntity.entity == Entity.Null)
                {
                    return;
                }

                if (managedEntity.entity.Index == 0 && managedEntity.entity.Version == 0)
                {
                    Debug.LogWarning($"<color=red>ESJobMaintenance managed entity({managedEntity.entity.Index}) != Entity.Null but index = 0. " +
                                     $"It's an invalid entity, like a bug or something weird happened while removing entities. Just remove the ECManagedEntityRef and carry on</color>");

                    commandBuffer.RemoveComponent<ECManagedEntityRef>(owner);
                    return;
                }
            }).Schedule();

            // Registering the job lets the barrier wait for it before playback, so the buffer is
            // not read while the job still writes to it.
            _barrier.AddJobHandleForProducer(Dependency);
        }
    }
}
