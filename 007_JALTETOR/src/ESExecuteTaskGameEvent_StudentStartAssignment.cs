/*
 * Entity system for the student-start-assignment task, typed on
 * EDBTaskGameEvent_StudentStartAssignment as its buffer element and
 * TaskGameEvent_StudentStartAssignment as its task class. It subscribes a handler to
 * SelfStudyStarted events. Its nested chunk job walks the entities that GetDefaultQuery matches,
 * meaning those carrying an ECGraph, the task buffer and an EDBControlTask buffer. For each entity
 * it passes the graph, tasks and controls to a per-entity body. ScheduleTimeInitialize must be
 * called on the job with this system before Execute runs, because that call sets up the parameter
 * providers from the system.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using JALTETOR.CharacterEvents.Student;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Profiling;
namespace JALTETOR;
public class ESExecuteTaskGameEvent_StudentStartAssignment : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_StudentStartAssignment, TaskGameEvent_StudentStartAssignment>
{
    /// <summary>
    /// Chunk job: Execute is called once per matching chunk, and IterateEntities then handles that
    /// chunk's entities in index order.
    /// </summary>
    private unsafe struct StudentStartAssignmentJob : IJobChunk
    {
        [NativeDisableUnsafePtrRestriction] private LambdaParameterValueProviders.Runtimes* _runtimes;
        public ESExecuteTaskGameEvent_StudentStartAssignment hostInstance;
        private LambdaParameterValueProviders _lambdaParameterValueProviders;
        internal static InternalCompilerInterface.JobChunkRunWithoutJobSystemDelegate s_RunWithoutJobSystemDelegateFieldNoBurst;
        /// <summary>
        /// Per-entity body. The graph arrives by ref into chunk memory and the two buffers are
        /// views onto that entity's own buffers, so changes made here act on the entity itself.
        /// </summary>
        public void OriginalLambdaBody(Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_StudentStartAssignment> tasks, ref DynamicBuffer<EDBControlTask> taskControls)
        {
        }

        public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
        {
            // Local ref alias of the chunk, handed by ref to both preparation and iteration so
            // that both work on the same chunk.
            ref ArchetypeChunk chunk2 = ref chunk;
            // Preparation must come first, because it builds the chunk-bound accessors that
            // IterateEntities indexes for each entity.
            LambdaParameterValueProviders.Runtimes runtimes = _lambdaParameterValueProviders.PrepareToExecuteOnEntitiesInMethod(ref chunk2, chunkIndex, firstEntityIndex);
            IterateEntities(ref chunk2, ref runtimes);
        }

        private void IterateEntities(ref ArchetypeChunk chunk, ref LambdaParameterValueProviders.Runtimes runtimes)
        {
            // Runs chunk.Count times, so an empty chunk never reaches the body. For a chunk of 3
            // entities, i takes the values 0, 1 and 2.
            for (int i = 0; i < chunk.Count; i++)
            {
                Entity graphEntity = runtimes.runtime_graphEntity.For(i);
                // Taken by ref so that the body works on the stored ECGraph and not on a copy.
                ref ECGraph graph = ref runtimes.runtime_graph.For(i);
                DynamicBuffer<EDBTaskGameEvent_StudentStartAssignment> tasks = runtimes.runtime_tasks.For(i);
                DynamicBuffer<EDBControlTask> taskControls = runtimes.runtime_taskControls.For(i);
                OriginalLambdaBody(graphEntity, ref graph, ref tasks, ref taskControls);
            }
        }

        public void ScheduleTimeInitialize(ESExecuteTaskGameEvent_StudentStartAssignment componentSystem)
        {
            // Forwards to every parameter provider. Call this with the owning system before the
            // job is scheduled.
            _lambdaParameterValueProviders.ScheduleTimeInitialize(componentSystem);
        }

        public static unsafe void RunWithoutJobSystem(ArchetypeChunkIterator* archetypeChunkIterator, void* jobData)
        {
        }

        /// <summary>
        /// Holds one provider per body parameter, in the same order as the body's signature. Each
        /// provider has a schedule-time step and a per-chunk step.
        /// </summary>
        private struct LambdaParameterValueProviders
        {
            /// <summary>
            /// Read-only, since the body receives the Entity by value.
            /// </summary>
            [ReadOnly] private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_graphEntity;
            private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph> forParameter_graph;
            private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskGameEvent_StudentStartAssignment> forParameter_tasks;
            private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask> forParameter_taskControls;
            /// <summary>
            /// Initializes all four providers from the same system.
            /// </summary>
            public void ScheduleTimeInitialize(ESExecuteTaskGameEvent_StudentStartAssignment componentSystem)
            {
                forParameter_graphEntity.ScheduleTimeInitialize(componentSystem);
                forParameter_graph.ScheduleTimeInitialize(componentSystem);
                forParameter_tasks.ScheduleTimeInitialize(componentSystem);
                forParameter_taskControls.ScheduleTimeInitialize(componentSystem);
            }

            public Runtimes PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
            {
                // Each provider yields a Runtime bound to this chunk and its first entity index,
                // and the four are bundled into one Runtimes value.
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity = forParameter_graphEntity.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph>.Runtime runtime_graph = forParameter_graph.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskGameEvent_StudentStartAssignment>.Runtime runtime_tasks = forParameter_tasks.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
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
            /// Chunk-bound accessors. For(i) on each one returns the value for entity i of the
            /// current chunk.
            /// </summary>
            public struct Runtimes
            {
                public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
                public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph>.Runtime runtime_graph;
                public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskGameEvent_StudentStartAssignment>.Runtime runtime_tasks;
                public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask>.Runtime runtime_taskControls;
            }
        }
    }
    private EntityQuery _studentStartAssignmentQuery;

    /// <summary>
    /// Created in OnCreateForCompiler under a name made of the system's full type name plus
    /// OnUpdate.
    /// </summary>
    private ProfilerMarker _studentStartAssignmentProfilerMarker;
    protected override void UpdateAll()
    {
    }

    /// <summary>
    /// Subscribes OnSelfStudyStarted to SelfStudyStarted events on the given GameEvents.
    /// </summary>
    protected override void RegisterEvents(GameEvents gameEvents)
    {
        RegisterEvent<SelfStudyStarted>(gameEvents, OnSelfStudyStarted);
    }

    /// <summary>
    /// Mirrors RegisterEvents with the same event type and handler, so the subscription made there
    /// is removed.
    /// </summary>
    protected override void UnregisterEvents(GameEvents gameEvents)
    {
        UnregisterEvent<SelfStudyStarted>(gameEvents, OnSelfStudyStarted);
    }

    private void OnSelfStudyStarted(SelfStudyStarted e)
    {
    }
    /// <summary>
    /// Base setup runs first. The profiler marker is then created once and kept for the life of the
    /// system.
    /// </summary>
    protected override void OnCreateForCompiler()
    {
        base.OnCreateForCompiler();
        _studentStartAssignmentProfilerMarker = new ProfilerMarker("JALTETOR.ESExecuteTaskGameEvent_StudentStartAssignment.OnUpdate");
    }

    public static EntityQuery GetDefaultQuery(ComponentSystemBase componentSystem)
    {
        // The builder's memory comes from the world's update allocator and not from a persistent
        // one.
        EntityQueryBuilder builder = new EntityQueryBuilder(componentSystem.WorldUpdateAllocator);
        // Matches only entities that have all three of ECGraph, the assignment task buffer and the
        // control buffer. Entities missing any of them are never handed to the job.
        return builder.WithAll<ECGraph>().WithAll<EDBTaskGameEvent_StudentStartAssignment>().WithAll<EDBControlTask>().Build(componentSystem.EntityManager);
    }
}
