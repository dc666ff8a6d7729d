/*
 * Applies timed attribute modifiers of component type T to character attributes in a parallel
 * chunk job, and deletes each modifier entity once it expires. A concrete subclass of the abstract
 * system fixes T and schedules one job per frame over the entities that carry both T and
 * ECCharacterAttributes. Deletions are only recorded for the end-of-simulation barrier, so they
 * happen after this frame's writes.
 */
using BELLENO.Core;

using Unity.Entities;
using Unity.Jobs;
using Unity.Collections;
using UnityEngine;
using Unity.Mathematics;

using Unity.Entities.LowLevel.Unsafe;
using Unity.Profiling;
using Unity.Collections.LowLevel.Unsafe;

namespace JALTETOR
{
    public struct ESCharacterModifier_Attribute_ModifierJob<T> : IJobChunk where T : struct, ICharacterModifier_Attribute
    {
        [ReadOnly] public float CurrentTime;
        [ReadOnly] public float DeltaTime;

        public EntityCommandBuffer.ParallelWriter CommandBuffer;

        [ReadOnly] public EntityTypeHandle EntityType;
        [ReadOnly] public ComponentTypeHandle<T> ModifierType;
        public ComponentTypeHandle<ECCharacterAttributes> AttributesType;
        public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
        {
            // Chunks without the modifier component are skipped, and their attributes stay
            // untouched.
            if (!chunk.Has(ModifierType))
                return;

            var entities = chunk.GetNativeArray(EntityType);
            var modifiers = chunk.GetNativeArray(ModifierType);
            var attributes = chunk.GetNativeArray(AttributesType);
            for (int i = 0; i < entities.Length; ++i)
            {
                var entity = entities[i];
                var modifier = modifiers[i];
                var attribute = attributes[i];
                modifier.Apply(ref attribute);
                // A negative EndTime never expires. Otherwise expiry needs CurrentTime at least
                // 0.0001 s past EndTime (EndTime 5.0 expires at 5.0001, not at 5.0), or megaMashed
                // equal to 2. On expiry megaMashed is reset to 1.
                if ((modifier.EndTime >= 0) && ((CurrentTime - modifier.EndTime >= 0.0001f) ||
                                                 attribute.megaMashed == 2))
                {
                    attribute.megaMashed = 1;
                    // Uses chunkIndex + firstEntityIndex as the sort key for parallel command
                    // playback.
                    CommandBuffer.DestroyEntity(chunkIndex + firstEntityIndex, entity);
                }

                // Written back even when a destroy was recorded, because the destroy runs only at
                // barrier playback.
                attributes[i] = attribute;
            }
        }
    }

    public abstract partial class ESCharacterModifier_Attribute<T> : SystemBase, ISystemPauseWithGame where T : struct, ICharacterModifier_Attribute
    {
        private EndSimulationEntityCommandBufferSystem _barrier;
        private EntityQuery _query;

        protected override void OnCreate()
        {
            _barrier = World.GetOrCreateSystem<EndSimulationEntityCommandBufferSystem>();
            _query = GetEntityQuery(ComponentType.ReadOnly<T>(), ComponentType.ReadWrite<ECCharacterAttributes>());
            // OnUpdate is skipped while no entity matches the query.
            RequireForUpdate(_query);
        }
        
        protected override void OnUpdate()
        {
            var modifierJob = new ESCharacterModifier_Attribute_ModifierJob<T>()
            {
                CurrentTime = (float)Time.ElapsedTime,
                DeltaTime = (float)Time.DeltaTime,
                CommandBuffer = _barrier.CreateCommandBuffer().AsParallelWriter(),
                EntityType = GetEntityTypeHandle(),
                ModifierType = GetComponentTypeHandle<T>(true),
                AttributesType = GetComponentTypeHandle<ECCharacterAttributes>()
            };

            Dependency = modifierJob.ScheduleParallel(_query, Dependency);

            // Makes the barrier wait for this job before it plays back the recorded commands.
            _barrier.AddJobHandleForProducer(Dependency);
        }
    }
}
