/*
 * Applies every vector operator step held by each graph entity, using a chunk job scheduled once
 * per system update. UpdateAll builds a fresh job, and its ScheduleTimeInitialize binds accessor
 * providers for the graph component, the shared control buffer, the vector variable buffer and the
 * step buffer. It then rebuilds the query and schedules the job behind the system's Dependency.
 * Inside each chunk the accessors are prepared once and every entity is visited in turn. Each step
 * is matched to its control record by TaskOffset plus IdxInGraph, then handed to Start with the
 * variable buffer.
 */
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
using RCC = global::JALTETOR.ESExecuteTaskOperatorGraphVector3;
using static Unity.Entities.ComponentType.AccessMode;
#pragma warning disable 219, 612, 649, 1591, 1633, 0109

namespace JALTETOR{
    public class ESExecuteTaskOperatorGraphVector3 : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskOperatorGraphVector3>, BELLENO.Core.ISystemPauseWithGame
    {
        /// <summary>
        /// Set when the system is created and replaced by a fresh query at every schedule. The job
        /// only runs over the instance assigned just before it is scheduled.
        /// </summary>
        private EntityQuery m_TaskQuery;

        /////////////////////////////////////////////////////////////////////////////////
        /// UpdateAll
        /////////////////////////////////////////////////////////////////////////////////
        protected override void UpdateAll()
        {
            // The job value starts as default each frame, and all of its state comes from the
            // providers bound inside ScheduleTimeInitialize.
            new ExecuteTaskJob().ScheduleTimeInitialize(this);
        }
        /////////////////////////////////////////////////////////////////////////////////
        /// Start
        /////////////////////////////////////////////////////////////////////////////////
        private static void Start( Unity.Entities.Entity graphEntity, [In] ref EDBTaskOperatorGraphVector3 task, ref BELLENO.Core.GOOSE.EDBControlTask control, ref Unity.Entities.DynamicBuffer<BELLENO.Core.GOOSE.EDBVector3> variables )
        {
        }

        protected override void OnCreateForCompiler()
        {
            base.OnCreateForCompiler();
            // Gives the field a valid query from creation onward, and later schedules overwrite
            // it.
            m_TaskQuery = CreateTaskQuery(this);
        }

        /// <summary>
        /// Matches only entities that carry all four types, so every provider below finds its data
        /// on each matched entity.
        /// </summary>
        public static EntityQuery CreateTaskQuery(ComponentSystemBase componentSystem)
        {
            // The lambda's parameters: the graph and its tasks read, its controls and variables written.
            return componentSystem.GetEntityQuery(ComponentType.ReadOnly<BELLENO.Core.GOOSE.ECGraph>(), ComponentType.ReadWrite<BELLENO.Core.GOOSE.EDBControlTask>(),
                ComponentType.ReadWrite<BELLENO.Core.GOOSE.EDBVector3>(), ComponentType.ReadOnly<EDBTaskOperatorGraphVector3>());
        }

        [BurstCompile]
        struct ExecuteTaskJob : IJobChunk
        {
            /// <summary>
            /// Filled by ScheduleTimeInitialize before scheduling. Execute only reads it to build
            /// the accessors for each chunk.
            /// </summary>
            LambdaParameterValueProviders _lambdaParameterValueProviders;
            [NativeDisableUnsafePtrRestriction]
            unsafe LambdaParameterValueProviders.Runtimes* _runtimes;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            internal void OriginalLambdaBody(Entity graphEntity, ref BELLENO.Core.GOOSE.ECGraph graph, ref DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> taskControls, ref DynamicBuffer<BELLENO.Core.GOOSE.EDBVector3> variables, [In] ref DynamicBuffer<EDBTaskOperatorGraphVector3> tasks)
            {
                // Steps of one entity are handled strictly in buffer order. An empty step buffer
                // leaves the controls and variables untouched.
                for (int i = 0; i < tasks.Length; i++)
                {
                    ref var task = ref tasks.ElementAt(i);
                    // The control buffer is shared by all step kinds of the graph. With TaskOffset
                    // 4 and IdxInGraph 2 this step uses element 6, which exists only if the buffer
                    // holds at least 7 controls.
                    ref var control = ref taskControls.ElementAt(graph.TaskOffset + task.IdxInGraph);
                    // The step is passed by read-only ref, while the control and variables are
                    // passed by writable ref into the entity's own buffer storage.
                    RCC.Start(graphEntity,ref task,ref control,ref variables);
                }
            }
            public void Execute(ArchetypeChunk chunk,  int chunkIndex,  int firstEntityIndex)
            {
                // Accessors are resolved once for this chunk, not once per entity.
                var runtimes = _lambdaParameterValueProviders.PrepareToExecuteOnEntitiesInMethod(ref chunk, chunkIndex, firstEntityIndex);
                IterateEntities(ref chunk, ref runtimes);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            void IterateEntities(ref ArchetypeChunk chunk, ref LambdaParameterValueProviders.Runtimes runtimes)
            {
                int entityCount = chunk.Count;
                // Counts up to chunk.Count, so a chunk with no entities does no work.
                for (int entityIndexInChunk = 0; entityIndexInChunk != entityCount; entityIndexInChunk++)
                {
                    Entity graphEntity = runtimes.runtime_graphEntity.For(entityIndexInChunk);
                    DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> taskControls = runtimes.runtime_taskControls.For(entityIndexInChunk);
                    DynamicBuffer<BELLENO.Core.GOOSE.EDBVector3> variables = runtimes.runtime_variables.For(entityIndexInChunk);
                    DynamicBuffer<EDBTaskOperatorGraphVector3> tasks = runtimes.runtime_tasks.For(entityIndexInChunk);
                    // The graph component comes by ref straight from chunk memory rather than as a
                    // copy.
                    OriginalLambdaBody(graphEntity,ref runtimes.runtime_graph.For(entityIndexInChunk),ref taskControls,ref variables,ref tasks);
                }

            }

            public void ScheduleTimeInitialize(ESExecuteTaskOperatorGraphVector3 componentSystem)
            {
                var __this = componentSystem;

                _lambdaParameterValueProviders.ScheduleTimeInitialize(componentSystem);
                // Passes the current Dependency as the input handle and stores the returned handle
                // back. This job therefore runs after earlier work of the system, and anything the
                // system schedules later waits for it.
                __this.Dependency = JobChunkExtensions.Schedule(this, __this.m_TaskQuery, __this.Dependency);
            }
            struct LambdaParameterValueProviders
            {
                /// <summary>
                /// Supplies each entity's own handle, which reaches Start as graphEntity.
                /// </summary>
                [Unity.Collections.ReadOnlyAttribute]
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_graphEntity;
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<BELLENO.Core.GOOSE.ECGraph> forParameter_graph;
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> forParameter_taskControls;
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBVector3> forParameter_variables;
                [Unity.Collections.ReadOnlyAttribute]
                Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskOperatorGraphVector3> forParameter_tasks;
                public void ScheduleTimeInitialize(ESExecuteTaskOperatorGraphVector3 componentSystem)
                {
                    var __this = componentSystem;
                    // Each provider is cleared to default before it is bound for this schedule.
                    forParameter_graph = default;
                    // True asks for read-only access to the graph component and, further down, to
                    // the steps. False gives write access to controls and variables, which Start
                    // receives by ref.
                    forParameter_graph.ScheduleTimeInitialize(componentSystem,true);
                    forParameter_taskControls = default;
                    forParameter_taskControls.ScheduleTimeInitialize(componentSystem,false);
                    forParameter_variables = default;
                    forParameter_variables.ScheduleTimeInitialize(componentSystem,false);
                    forParameter_tasks = default;
                    forParameter_tasks.ScheduleTimeInitialize(componentSystem,true);
                    forParameter_graphEntity = default;
                    forParameter_graphEntity.ScheduleTimeInitialize(componentSystem);
                    // Runs before the outer ScheduleTimeInitialize calls Schedule, so the new
                    // query is the one the job uses.
                    __this.m_TaskQuery = CreateTaskQuery(componentSystem);

                }
                /// <summary>
                /// p0 is the chunk, p1 its index and p2 the index of its first entity, each
                /// forwarded unchanged to every provider.
                /// </summary>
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
                /// <summary>
                /// Accessors for one chunk, returned by PrepareToExecuteOnEntitiesInMethod.
                /// IterateEntities indexes each of them with the entity's position in the chunk.
                /// </summary>
                public struct Runtimes { 
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<BELLENO.Core.GOOSE.ECGraph>.Runtime runtime_graph;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask>.Runtime runtime_taskControls;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBVector3>.Runtime runtime_variables;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskOperatorGraphVector3>.Runtime runtime_tasks;
                
                }
            }
        }
     }
    /// <summary>
    /// Buffer element for one vector operator step: operands Left and Right, an Operator and a
    /// Result, plus the graph bookkeeping the job reads.
    /// </summary>
    [global::System.Serializable]
    public struct EDBTaskOperatorGraphVector3:BELLENO.Core.GOOSE.ITaskComponent,IBufferElementData,BELLENO.Core.Entities.IComponentTimer
    {
        public BELLENO.Core.GOOSE.Vector3Blittable Left;
        public Operator Operator;
        public BELLENO.Core.GOOSE.Vector3Blittable Right;
        public BELLENO.Core.GOOSE.Vector3Blittable Result;
        public bool KeepRunningIfComplete=> false;
        [Unity.Properties.CreateProperty]
        [field: UnityEngine.SerializeField]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// Position of this step within its graph. The job adds it to the graph's TaskOffset to
        /// find the step's control record.
        /// </summary>
        [Unity.Properties.CreateProperty]
        [field: UnityEngine.SerializeField]
        public int IdxInGraph { get; set; }
        /// <summary>
        /// Not serialized, unlike DefinitionUID and IdxInGraph, whose backing fields carry
        /// SerializeField.
        /// </summary>
        [Unity.Properties.CreateProperty]
        public float UpdateTimer { get; set; }

    }
}
#pragma warning restore 219, 612, 649, 1591, 1633, 0109
