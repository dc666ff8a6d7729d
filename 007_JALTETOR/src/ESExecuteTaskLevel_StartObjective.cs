/*
 * Handles level "start objective" tasks as a system derived from ESExecuteTask, pairing each graph
 * entity's ECGraph with its EDBControlTask and EDBTaskLevel_StartObjective buffers.
 * ProcessGraphJob is an IJobChunk whose value providers map those four parameters onto chunk data.
 * The entity and task-buffer providers are marked read-only; the graph and control-buffer
 * providers are not. The system also holds a list of Request objects, a query and a profiler
 * marker. As written, UpdateAll, Start, Tick, ProcessGraph and the job's entry points have empty
 * bodies, and GetQuery returns a default query.
 */
namespace JALTETOR
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Unity.Collections;
    using Unity.Collections.LowLevel.Unsafe;
    using Unity.Entities;
    using Unity.Jobs;
    using Unity.Profiling;
    using BELLENO.Core.GOOSE;

    public class ESExecuteTaskLevel_StartObjective : ESExecuteTask<EDBTaskLevel_StartObjective>
    {
        /// <summary>
        /// One objective to start: the LevelScript it belongs to, its ObjectiveDefinition, and the
        /// EntityBlittable named StoreObjectiveTo.
        /// </summary>
        private class Request
        {
            public LevelScript Script;
            public ObjectiveDefinition Definition;
            public EntityBlittable StoreObjectiveTo;
        }

        private List<Request> _buffer = new List<Request>();
        private EntityQuery _query;
        /// <summary>
        /// Labels samples as "Execute Start Objective Tasks" in the Unity Profiler wherever this
        /// marker is begun and ended.
        /// </summary>
        private ProfilerMarker _profilerMarker = new ProfilerMarker("Execute Start Objective Tasks");

        protected override void UpdateAll()
        {
            // Nothing to do
        }

        /// <summary>
        /// The graph and task come in read-only through [In] ref, while control and transition are
        /// writable refs. The body is empty, so neither is changed.
        /// </summary>
        private void Start(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskLevel_StartObjective task, ref EDBControlTask control, ref TransitionBlittable transition)
        {
            // Nothing to do
        }

        /// <summary>
        /// Static, so it cannot reach _buffer or other instance state. Note that transition
        /// precedes control here, the reverse of Start's order.
        /// </summary>
        private static void Tick(Entity graphEntity, [In] ref ECGraph ecGraph, [In] ref EDBTaskLevel_StartObjective task, ref TransitionBlittable transition, ref EDBControlTask control)
        {
            // Nothing to do
        }

        /// <summary>
        /// Takes the same four parameters, in the same order, as
        /// ProcessGraphJob.OriginalLambdaBody.
        /// </summary>
        private void ProcessGraph(Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, [In] ref DynamicBuffer<EDBTaskLevel_StartObjective> tasks)
        {
        }

        protected override void OnCreateForCompiler()
        {
            // Nothing to do
        }

        /// <summary>
        /// Returns a default-valued EntityQuery that is not tied to the given system or to any
        /// component types.
        /// </summary>
        public static EntityQuery GetQuery(ComponentSystemBase componentSystem)
        {
            return default;
        }

        private struct ProcessGraphJob : IJobChunk
        {
            /// <summary>
            /// Reference back to the owning system instance.
            /// </summary>
            public ESExecuteTaskLevel_StartObjective hostInstance;

            internal static InternalCompilerInterface.JobChunkRunWithoutJobSystemDelegate s_RunWithoutJobSystemDelegateFieldNoBurst;
            private LambdaParameterValueProviders _lambdaParameterValueProviders;
            [NativeDisableUnsafePtrRestriction]
            private unsafe LambdaParameterValueProviders.Runtimes* _runtimes;

            public void OriginalLambdaBody(Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, [In] ref DynamicBuffer<EDBTaskLevel_StartObjective> tasks)
            {
            }

            public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
            {
                // Nothing to do
            }

            private void IterateEntities(ref ArchetypeChunk chunk, ref LambdaParameterValueProviders.Runtimes runtimes)
            {
                // Nothing to do
            }

            public void ScheduleTimeInitialize(ESExecuteTaskLevel_StartObjective componentSystem)
            {
                // Nothing to do
            }

            /// <summary>
            /// Its raw iterator and job-data pointer parameters match the
            /// s_RunWithoutJobSystemDelegateFieldNoBurst delegate field above. The body is empty.
            /// </summary>
            public static unsafe void RunWithoutJobSystem(ArchetypeChunkIterator* archetypeChunkIterator, void* jobData)
            {
            }

            private struct LambdaParameterValueProviders
            {
                /// <summary>
                /// [ReadOnly] tells the job safety system this parameter is only read; the same
                /// marking applies to forParameter_tasks below.
                /// </summary>
                [ReadOnly]
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_graphEntity;
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph> forParameter_graph;
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask> forParameter_taskControls;
                [ReadOnly]
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskLevel_StartObjective> forParameter_tasks;

                public void ScheduleTimeInitialize(ESExecuteTaskLevel_StartObjective componentSystem)
                {
                    // Nothing to do
                }

                /// <summary>
                /// Returns a default Runtimes whatever chunk p0 and integers p1 and p2 are passed.
                /// </summary>
                public Runtimes PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p0, int p1, int p2)
                {
                    return default;
                }

                /// <summary>
                /// One Runtime per provider, in the same order: entity, graph, control buffer, task
                /// buffer.
                /// </summary>
                public struct Runtimes
                {
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<ECGraph>.Runtime runtime_graph;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBControlTask>.Runtime runtime_taskControls;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskLevel_StartObjective>.Runtime runtime_tasks;
                }
            }
        }
    }
}
