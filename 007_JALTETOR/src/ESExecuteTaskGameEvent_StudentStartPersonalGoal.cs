/*
 * Entity system for the student-start-personal-goal task, typed on
 * EDBTaskGameEvent_StudentStartPersonalGoal as its buffer element and
 * TaskGameEvent_StudentStartPersonalGoal as its task class. It subscribes a handler to
 * PersonalGoalStarted events. Its nested chunk job visits every entity matched by GetDefaultQuery,
 * meaning those with an ECGraph, the personal-goal task buffer and an EDBControlTask buffer. For
 * each entity it passes the graph by ref and both buffers to a per-entity body.
 * ScheduleTimeInitialize has to be called on the job with this system before Execute, because that
 * call prepares the parameter providers from the system.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using JALTETOR.CharacterEvents.Character;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR;
public class ESExecuteTaskGameEvent_StudentStartPersonalGoal : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_StudentStartPersonalGoal, TaskGameEvent_StudentStartPersonalGoal>
{
    /// <summary>
    /// Chunk job. The job system calls Execute once per chunk, and the chunk's entities are then
    /// handled one after another by position.
    /// </summary>
    private unsafe struct StudentStartPersonalGoalJob : IJobChunk
    {
        [NativeDisableUnsafePtrRestriction] private LambdaParameterValueProviders.Runtimes* _runtimes;
        public ESExecuteTaskGameEvent_StudentStartPersonalGoal hostInstance;
        private LambdaParameterValueProviders _lambdaParameterValueProviders;
        internal static InternalCompilerInterface.JobChunkRunWithoutJobSystemDelegate s_RunWithoutJobSystemDelegateFieldNoBurst;
        /// <summary>
        /// Called once per entity. Writes to graph go straight to the chunk's stored component, and
        /// the buffers refer to that entity's own task and control buffers.
        /// </summary>
        public void OriginalLambdaBody(Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_StudentStartPersonalGoal> tasks, ref DynamicBuffer<EDBControlTask> taskControls)
        {
        }

        public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
        {
            // Ref alias so that preparation and iteration share the one chunk passed in.
            ref ArchetypeChunk chunk2 = ref chunk;
            // Builds the per-chunk accessors from chunkIndex and firstEntityIndex. IterateEntities
            // depends on them, so this step cannot be moved after it.
            LambdaParameterValueProviders.Runtimes runtimes = _lambdaParameterValueProviders.PrepareToExecuteOnEntitiesInMethod(ref chunk2, chunkIndex, firstEntityIndex);
            IterateEntities(ref chunk2, ref runtimes);
        }

        private void IterateEntities(ref ArchetypeChunk chunk, ref LambdaParameterValueProviders.Runtimes runtimes)
        {
            // The bound is the chunk's entity count, so a chunk with zero entities does no work.
            // With 5 entities the body runs for i = 0 through 4.
            for (int i = 0; i < chunk.Count; i++)
            {
                Entity graphEntity = runtimes.runtime_graphEntity.For(i);
                // Returned by ref so that the body edits the stored component in place.
                ref ECGraph graph = ref runtimes.runtime_graph.For(i);
                DynamicBuffer<EDBTaskGameEvent_StudentStartPersonalGoal> tasks = runtimes.runtime_tasks.For(i);
                // The control buffer is fetched for the same index i as the task buffer, so both
                // belong to one entity.
                DynamicBuffer<EDBControlTask> taskControls = runtimes.runtime_taskControls.For(i);
                OriginalLambdaBody(graphEntity, ref graph, ref tasks, ref taskControls);
            }
        }

        public void ScheduleTimeInitialize(ESExecuteTaskGameEvent_StudentStartPersonalGoal componentSystem)
        {
            // Must run with the owning system before scheduling, and passes that system to each
            // provider.
            _lambdaParameterValueProviders.ScheduleTimeInitialize(componentSystem);
        }

        public static unsafe void RunWithoutJobSystem(ArchetypeChunkIterator* archetypeChunkIterator, void* jobData)
        {
        }

        /// <summary>
        /// One provider per body parameter. Providers are set up once at schedule time, then
        /// prepared again for each chunk.
        /// </summary>
        private struct LambdaParameterValueProviders
        {
            /// <summary>
            /// Read-only because entity identities are only read and passed by value.
            /// </summary>
            [ReadOnly] private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_graphEntity;
            private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph> forParameter_graph;
            private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskGameEvent_StudentStartPersonalGoal> forParameter_tasks;
            private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask> forParameter_taskControls;
            /// <summary>
            /// Sets up all four providers from the same system instance.
            /// </summary>
            public void ScheduleTimeInitialize(ESExecuteTaskGameEvent_StudentStartPersonalGoal componentSystem)
            {
                forParameter_graphEntity.ScheduleTimeInitialize(componentSystem);
                forParameter_graph.ScheduleTimeInitialize(componentSystem);
                forParameter_tasks.ScheduleTimeInitialize(componentSystem);
                forParameter_taskControls.ScheduleTimeInitialize(componentSystem);
            }

            public Runtimes PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
            {
                // Each call binds one provider to the current chunk. The results are gathered into
                // a single Runtimes value for the loop.
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity = forParameter_graphEntity.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph>.Runtime runtime_graph = forParameter_graph.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskGameEvent_StudentStartPersonalGoal>.Runtime runtime_tasks = forParameter_tasks.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask>.Runtime runtime_taskControls = forParameter_taskControls.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
                return new Runtimes
                {
                    runtime_graphEntity = runtime_graphEntity,
                    runtime_graph = runtime_graph,
                    runtime_tasks = runtime_tasks,
                    runtime_taskControls = runtime_taskControls
                };
            }

            /// <summary>
            /// Per-chunk accessors. Each For(i) gives the entry for entity i within the current
            /// chunk.
            /// </summary>
            public struct Runtimes
            {
                public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
                public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph>.Runtime runtime_graph;
                public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskGameEvent_StudentStartPersonalGoal>.Runtime runtime_tasks;
                public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask>.Runtime runtime_taskControls;
            }
        }
    }
    private EntityQuery _studentStartPersonalGoalQuery;

    /// <summary>
    /// Assigned in OnCreateForCompiler, named after the system's full type name plus OnUpdate.
    /// </summary>
    private ProfilerMarker _studentStartPersonalGoalProfilerMarker;
    protected override void UpdateAll()
    {
    }

    /// <summary>
    /// Hooks OnPersonalGoalStarted to PersonalGoalStarted events raised through the given
    /// GameEvents.
    /// </summary>
    protected override void RegisterEvents(GameEvents gameEvents)
    {
        RegisterEvent<PersonalGoalStarted>(gameEvents, OnPersonalGoalStarted);
    }

    /// <summary>
    /// Uses the same event type and handler as RegisterEvents, so it undoes that subscription.
    /// </summary>
    protected override void UnregisterEvents(GameEvents gameEvents)
    {
        UnregisterEvent<PersonalGoalStarted>(gameEvents, OnPersonalGoalStarted);
    }

    private void OnPersonalGoalStarted(PersonalGoalStarted e)
    {
    }
    /// <summary>
    /// Base setup runs before the profiler marker is created, and the marker is created once per
    /// system.
    /// </summary>
    protected override void OnCreateForCompiler()
    {
        base.OnCreateForCompiler();
        _studentStartPersonalGoalProfilerMarker = new ProfilerMarker("JALTETOR.ESExecuteTaskGameEvent_StudentStartPersonalGoal.OnUpdate");
    }

    public static EntityQuery GetDefaultQuery(ComponentSystemBase componentSystem)
    {
        // The builder allocates from the world's update allocator, not from persistent memory.
        EntityQueryBuilder builder = new EntityQueryBuilder(componentSystem.WorldUpdateAllocator);
        // Requires all three components together. An entity without the personal-goal task buffer
        // or the control buffer never reaches the job.
        return builder.WithAll<ECGraph>().WithAll<EDBTaskGameEvent_StudentStartPersonalGoal>().WithAll<EDBControlTask>().Build(componentSystem.EntityManager);
    }
}
