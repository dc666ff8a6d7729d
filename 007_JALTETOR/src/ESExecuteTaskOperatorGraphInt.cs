using System;
using System.CodeDom;
using System.Runtime.InteropServices;
using Unity;
using Unity.Burst;
using Unity.Burst.CompilerServices;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;
using Unity.Mathematics;
using UnityEngine.Scripting;
using JALTETOR;
using RCC = global::JALTETOR.ESExecuteTaskOperatorGraphInt;
using static Unity.Entities.ComponentType.AccessMode;
#pragma warning disable 219, 612, 649, 1591, 1633, 0109

namespace JALTETOR{
    /// <summary>
    /// Runs every operator step on whole numbers in each graph that holds such steps. It pairs each
    /// step with its control record and the graph's whole-number variable store. Pauses with the
    /// game.
    /// </summary>
    public class ESExecuteTaskOperatorGraphInt : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskOperatorGraphInt>, BELLENO.Core.ISystemPauseWithGame
    {
        private EntityQuery m_TaskQuery;

        /////////////////////////////////////////////////////////////////////////////////
        /// UpdateAll
        /////////////////////////////////////////////////////////////////////////////////
        protected override void UpdateAll()
        {
            // A fresh job struct is built on every update, so no per-chunk state carries over
            // between frames.
            new ExecuteTaskJob().ScheduleTimeInitialize(this);
        }
        /////////////////////////////////////////////////////////////////////////////////
        /// Start
        /////////////////////////////////////////////////////////////////////////////////
        private static void Start( Unity.Entities.Entity graphEntity, [In] ref EDBTaskOperatorGraphInt task, ref BELLENO.Core.GOOSE.EDBControlTask control, ref Unity.Entities.DynamicBuffer<BELLENO.Core.GOOSE.EDBInt> variables )
        {
        }

        protected override void OnCreateForCompiler()
        {
            base.OnCreateForCompiler();
            // Keeps the query on the system. ScheduleTimeInitialize rebuilds it before each
            // schedule as well.
            m_TaskQuery = CreateTaskQuery(this);
        }

        public static EntityQuery CreateTaskQuery(ComponentSystemBase componentSystem)
        {
            // The lambda's parameters: the graph and its tasks read, its controls and variables written.
            return componentSystem.GetEntityQuery(ComponentType.ReadOnly<BELLENO.Core.GOOSE.ECGraph>(), ComponentType.ReadWrite<BELLENO.Core.GOOSE.EDBControlTask>(),
                ComponentType.ReadWrite<BELLENO.Core.GOOSE.EDBInt>(), ComponentType.ReadOnly<EDBTaskOperatorGraphInt>());
        }

        /// <summary>
        /// Burst-compiled, so the job body must touch only blittable data and native containers.
        /// </summary>
        [BurstCompile]
        struct ExecuteTaskJob : IJobChunk
        {
            LambdaParameterValueProviders _lambdaParameterValueProviders;
            [NativeDisableUnsafePtrRestriction]
            unsafe LambdaParameterValueProviders.Runtimes* _runtimes;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            internal void OriginalLambdaBody(Entity graphEntity, ref BELLENO.Core.GOOSE.ECGraph graph, ref DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> taskControls, ref DynamicBuffer<BELLENO.Core.GOOSE.EDBInt> variables, [In] ref DynamicBuffer<EDBTaskOperatorGraphInt> tasks)
            {
                // Steps run in buffer order, one after another, within a single graph entity. An
                // empty buffer leaves the graph's controls and variables untouched.
                for (int i = 0; i < tasks.Length; i++)
                {
                    ref var task = ref tasks.ElementAt(i);
                    // Controls for every step kind of a graph share one buffer, and this graph's
                    // block begins at TaskOffset. With TaskOffset 10 and IdxInGraph 3, this step's
                    // control is element 13. The sum must stay below taskControls.Length.
                    ref var control = ref taskControls.ElementAt(graph.TaskOffset + task.IdxInGraph);
                    // The control and variables go by ref, so Start writes straight into the
                    // entity's buffers.
                    RCC.Start(graphEntity,ref task,ref control,ref variables);
                }
            }
            public void Execute(ArchetypeChunk chunk,  int chunkIndex,  int firstEntityIndex)
            {
                // Buffer and component accessors are bound to this chunk once, before the loop
                // over its entities.
                var runtimes = _lambdaParameterValueProviders.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
                IterateEntities(ref chunk, ref runtimes);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            void IterateEntities(ref ArchetypeChunk chunk, ref LambdaParameterValueProviders.Runtimes runtimes)
            {
                int entityCount = chunk.Count;
                // Uses chunk.Count, so an empty chunk does no work.
                for (int entityIndexInChunk = 0; entityIndexInChunk != entityCount; entityIndexInChunk++)
                {
                    Entity graphEntity = runtimes.runtime_graphEntity.For(entityIndexInChunk);
                    DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> taskControls = runtimes.runtime_taskControls.For(entityIndexInChunk);
                    DynamicBuffer<BELLENO.Core.GOOSE.EDBInt> variables = runtimes.runtime_variables.For(entityIndexInChunk);
                    DynamicBuffer<EDBTaskOperatorGraphInt> tasks = runtimes.runtime_tasks.For(entityIndexInChunk);
                    // The graph component is passed by ref into chunk memory, so its TaskOffset is
                    // read in place.
                    OriginalLambdaBody(graphEntity,ref runtimes.runtime_graph.For(entityIndexInChunk),ref taskControls,ref variables,ref tasks);
                }

            }

            public void ScheduleTimeInitialize(ESExecuteTaskOperatorGraphInt componentSystem)
            {
                var __this = componentSystem;

                _lambdaParameterValueProviders.ScheduleTimeInitialize(componentSystem);
                // Chaining on LastDependency makes this job wait for earlier work on the system.
                // Later jobs on the system must then wait for this one.
                __this.Dependency = JobChunkExtensions.Schedule(this, __this.m_TaskQuery, __this.Dependency);
            }
            struct LambdaParameterValueProviders
            {
                [Unity.Collections.ReadOnlyAttribute]
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_graphEntity;
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<BELLENO.Core.GOOSE.ECGraph> forParameter_graph;
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> forParameter_taskControls;
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBInt> forParameter_variables;
                [Unity.Collections.ReadOnlyAttribute]
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskOperatorGraphInt> forParameter_tasks;
                public void ScheduleTimeInitialize(ESExecuteTaskOperatorGraphInt componentSystem)
                {
                    var __this = componentSystem;
                    // Each provider is reset before it is bound, so no handle from a past schedule
                    // is reused.
                    forParameter_graph = default;
                    // The flag is true for graph and tasks, which the body only reads. It is false
                    // for controls and variables, which go by ref to Start.
                    forParameter_graph.ScheduleTimeInitialize(componentSystem,true);
                    forParameter_taskControls = default;
                    forParameter_taskControls.ScheduleTimeInitialize(componentSystem,false);
                    forParameter_variables = default;
                    forParameter_variables.ScheduleTimeInitialize(componentSystem,false);
                    forParameter_tasks = default;
                    forParameter_tasks.ScheduleTimeInitialize(componentSystem,true);
                    forParameter_graphEntity = default;
                    forParameter_graphEntity.ScheduleTimeInitialize(componentSystem);
                    // The query is rebuilt at each schedule, so the job runs over whatever the
                    // query matches now.
                    __this.m_TaskQuery = CreateTaskQuery(componentSystem);

                }
                public Runtimes PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p0, int p1, int p2)
                {
                    Runtimes pp = default;
                    var li_graphEntity= forParameter_graphEntity.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);
                    var li_graph= forParameter_graph.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);
                    var li_taskControls= forParameter_taskControls.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);
                    var li_variables= forParameter_variables.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);
                    var li_tasks= forParameter_tasks.PrepareToExecuteOnEntitiesInMethod(ref p0, p1, p2);
                
                    pp.runtime_graphEntity = li_graphEntity;
                    pp.runtime_graph = li_graph;
                    pp.runtime_taskControls = li_taskControls;
                    pp.runtime_variables = li_variables;
                    pp.runtime_tasks = li_tasks;
                    return pp;
                }
                public struct Runtimes { 
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<BELLENO.Core.GOOSE.ECGraph>.Runtime runtime_graph;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask>.Runtime runtime_taskControls;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBInt>.Runtime runtime_variables;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskOperatorGraphInt>.Runtime runtime_tasks;
                
                }
            }
        }
     }
#if false // A repeat of EDBTaskOperatorGraphInt; TaskOperatorGraphInt.cs holds the one its definition builds.
    [global::System.Serializable]
    public partial struct EDBTaskOperatorGraphInt:BELLENO.Core.GOOSE.ITaskComponent,IBufferElementData,BELLENO.Core.Entities.IComponentTimer
    {
        public BELLENO.Core.GOOSE.IntBlittable Left;
        public Operator Operator;
        public BELLENO.Core.GOOSE.IntBlittable Right;
        public BELLENO.Core.GOOSE.IntBlittable Output;
        [Unity.Properties.CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Always false, so this step is not kept running once it is complete.
        /// </summary>
        public bool KeepRunningIfComplete=> false;
        [Unity.Properties.CreateProperty]
        public int IdxInGraph { get; set; }
        [Unity.Properties.CreateProperty]
        public float UpdateTimer { get; set; }

    }
#endif
}
#pragma warning restore 219, 612, 649, 1591, 1633, 0109
