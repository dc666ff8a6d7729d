/*
 * Declares two graph task kinds, a matchmaking start and a ping start. Each is a serializable
 * definition class paired with a buffer element struct that graph entities hold in a
 * DynamicBuffer. The definition classes keep authoring data, including float, string and int
 * sources held by reference, while the elements keep plain blittable fields.
 * ESExecuteTaskStartMatchmaking runs an IJobChunk over graph entities. Its per-entity body
 * receives the entity, its query index, the ECGraph, the matchmaking task and control-task buffers
 * for writing, and the float variables for reading, with ECSocialMatch available as a lookup by
 * entity.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Profiling;
using UnityEngine;


namespace JALTETOR
{
    /// <summary>
    /// Because this implements IBufferElementData, its elements live in a per-entity DynamicBuffer,
    /// so one graph entity can hold several of these tasks side by side.
    /// </summary>
    [Serializable]
    public struct EDBTaskStartMatchmaking : BELLENO.Core.GOOSE.ITaskComponent, BELLENO.Core.Entities.IComponentTimer, Unity.Entities.IBufferElementData
    {
        /// <summary>
        /// [field: SerializeField] targets the auto-property's backing field so Unity's serializer
        /// stores it, and CreateProperty exposes the property to Unity.Properties.
        /// </summary>
        [Unity.Properties.CreateProperty]
        [field: SerializeField]
        public int DefinitionUID
        {
            get; set;
        }

        /// <summary>
        /// Returns a constant false for every element of this type and has no backing state.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [Unity.Properties.CreateProperty]
        [field: SerializeField]
        public int IdxInGraph
        {
            get; set;
        }

        /// <summary>
        /// Unlike the two properties above, UpdateTimer has no SerializeField on its backing field,
        /// so Unity serialization does not store it and it holds the float default of 0 after
        /// loading.
        /// </summary>
        [Unity.Properties.CreateProperty]
        public float UpdateTimer
        {
            get; set;
        }

        /// <summary>
        /// Blittable counterpart to the definition's interface-typed MinNeed. It exists because a
        /// buffer element must be unmanaged and cannot hold the interface reference itself.
        /// </summary>
        public BELLENO.Core.GOOSE.FloatBlittable MinNeed;

        public int DefinitionID;
        
        public int HackID;
    }

    [Serializable]
    public class TaskStartMatchmakingDefinition : BELLENO.Core.GOOSE.TaskDefinition<EDBTaskStartMatchmaking>
    {
        /// <summary>
        /// SerializeReference makes Unity store the concrete object behind the interface, so any
        /// IFloat implementation can be assigned and survives serialization.
        /// </summary>
        [SerializeReference]
        public BELLENO.Core.GOOSE.IFloat MinNeed;
        
        public int Definition;
        
        public int HackDefinition;

        public override void CreateBlittable(ref EDBTaskStartMatchmaking element, BELLENO.Core.GOOSE.GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    public class ESExecuteTaskStartMatchmaking : BELLENO.Core.GOOSE.ESExecuteTask<EDBTaskStartMatchmaking>, BELLENO.Core.ISystemPauseWithGame
    {
        /// <summary>
        /// Random-access lookup of ECSocialMatch keyed by entity; the job struct carries its own
        /// field of the same type in socialComponents.
        /// </summary>
        ComponentDataFromEntity<ECSocialMatch> _cfeSocial;
        [StructLayout(LayoutKind.Auto)]
        [CompilerGenerated]
        struct DisplayClass
        {
            public Unity.Entities.ComponentDataFromEntity<ECSocialMatch> socialComponents;
        }

        EntityQuery _query;
        ProfilerMarker _profilerMarker;
        protected override void OnCreate()
        {
        }
        protected override void UpdateAll()
        {
        }
        protected override void OnCreateForCompiler()
        {
        }

        /// <summary>
        /// Executes once per archetype chunk. Graph, tasks and taskControls are written while
        /// variables are only read, matching the ref and in parameters of OriginalLambdaBody.
        /// </summary>
        struct ExecuteTaskJob : IJobChunk
        {
            #pragma warning disable 649
            public ComponentDataFromEntity<ECSocialMatch> socialComponents;
            #pragma warning restore 649

            LambdaParameterValueProviders _lambdaParameterValueProviders;
            /// <summary>
            /// NativeDisableUnsafePtrRestriction lets the job struct hold this raw pointer, which
            /// Unity's job safety checks would otherwise reject.
            /// </summary>
            [NativeDisableUnsafePtrRestriction] unsafe LambdaParameterValueProviders.Runtimes* _runtimes;

            internal void OriginalLambdaBody(Entity graphEntity, int entityInQueryIndex, ref BELLENO.Core.GOOSE.ECGraph graph, ref DynamicBuffer<EDBTaskStartMatchmaking> tasks, ref DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> taskControls, in DynamicBuffer<BELLENO.Core.GOOSE.EDBFloat> variables)
            {
            }

            public void ReadFromDisplayClass(ref ESExecuteTaskStartMatchmaking.DisplayClass displayClass)
            {
            }

            public void WriteToDisplayClass(ref ESExecuteTaskStartMatchmaking.DisplayClass displayClass)
            {
            }

            public void Execute(ArchetypeChunk chunk, int chunkIndex, int firstEntityIndex)
            {
            }

            void IterateEntities(ref ArchetypeChunk chunk, ref LambdaParameterValueProviders.Runtimes runtimes)
            {
            }

            public void ScheduleTimeInitialize(ESExecuteTaskStartMatchmaking componentSystem, ref ESExecuteTaskStartMatchmaking.DisplayClass displayClass)
            {
            }

            struct LambdaParameterValueProviders
            {
                /// <summary>
                /// ReadOnly declares these providers as read-only to the safety system. Graph,
                /// tasks and taskControls lack it because the body takes them by ref, while
                /// variables keeps it to match its in parameter.
                /// </summary>
                [ReadOnly]
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity forParameter_graphEntity;
                [ReadOnly]
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_EntityInQueryIndex forParameter_entityInQueryIndex;
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<BELLENO.Core.GOOSE.ECGraph> forParameter_graph;
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskStartMatchmaking> forParameter_tasks;
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask> forParameter_taskControls;
                [ReadOnly]
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBFloat> forParameter_variables;

                public void ScheduleTimeInitialize(ESExecuteTaskStartMatchmaking componentSystem)
                {
                }

                /// <summary>
                /// Returns one Runtimes value holding a runtime for each of the six providers, in
                /// the same order as the provider fields.
                /// </summary>
                public Runtimes PrepareToExecuteOnEntitiesInMethod(ref ArchetypeChunk p0, int p1, int p2)
                {
                    return default;
                }

                public struct Runtimes
                {
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime runtime_graphEntity;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_EntityInQueryIndex.Runtime runtime_entityInQueryIndex;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<BELLENO.Core.GOOSE.ECGraph>.Runtime runtime_graph;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<EDBTaskStartMatchmaking>.Runtime runtime_tasks;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBControlTask>.Runtime runtime_taskControls;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_DynamicBuffer<BELLENO.Core.GOOSE.EDBFloat>.Runtime runtime_variables;
                }
            }

            /// <summary>
            /// Takes the chunk iterator and the job data as raw pointers, so both must stay valid
            /// for the whole call.
            /// </summary>
            public static unsafe void RunWithoutJobSystem(ArchetypeChunkIterator* archetypeChunkIterator, void* jobData)
            {
            }
            internal static Unity.Entities.InternalCompilerInterface.JobChunkRunWithoutJobSystemDelegate s_RunWithoutJobSystemDelegateFieldNoBurst;
        }

        public static EntityQuery GetEntityQuery(ComponentSystemBase componentSystem)
        {
            return default;
        }
    }

    [Serializable]
    public class TaskStartPing : BELLENO.Core.GOOSE.TaskDefinition<EDBTaskStartPing>
    {
        public PingFinder FinderMode;
        /// <summary>
        /// Held by reference like LoanAmount, so the concrete StaticString object assigned in the
        /// editor is kept rather than only its declared type.
        /// </summary>
        [SerializeReference]
        public BELLENO.Core.GOOSE.StaticString PingName;
        public int RoomDefinition;
        public int ItemDefinition;
        public int StaffDefinition;
        public int Qualification;
        public int BrushDefinition;
        public ItemsListFilter BrushFilter;
        public HubMenuUI.ESubMenu SubMenu;
        public int ResearchProjectDefinition;
        public int TrainingQualificationDefinition;
        public int GameItemUpgradeDefinition;
        public int CourseDefinition;
        [SerializeReference]
        public BELLENO.Core.GOOSE.StaticInt LoanAmount;

        /// <summary>
        /// Values are explicit and contiguous from 0 to 12. Unity serializes enums by their number,
        /// so renumbering or reordering members changes which mode saved definitions select.
        /// </summary>
        public enum PingFinder
        {
            ByName = 0x0,
            ByRoomDefinition = 0x1,
            ByItemDefinition = 0x2,
            ByStaffType = 0x3,
            ByLandscapeBrushDefinition = 0x4,
            ByHubSubMenu = 0x5,
            ByResearchDefinition = 0x6,
            ByTrainingQualification = 0x7,
            ByGameItemUpgrade = 0x8,
            ByEventsMenu = 0x9,
            ByExpelStudent = 0xA,
            ByCourseManagementNewCourse = 0xB,
            ByLoan = 0xC
        }

        public override void CreateBlittable(ref EDBTaskStartPing element, BELLENO.Core.GOOSE.GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    /// <summary>
    /// Carries only the members shared with the matchmaking element, DefinitionUID, IdxInGraph and
    /// UpdateTimer, with no fields of its own.
    /// </summary>
    [Serializable]
    public struct EDBTaskStartPing : BELLENO.Core.GOOSE.ITaskComponent, BELLENO.Core.Entities.IComponentTimer, Unity.Entities.IBufferElementData
    {
        [Unity.Properties.CreateProperty]
        [field: SerializeField]
        public int DefinitionUID
        {
            get; set;
        }

        public bool KeepRunningIfComplete => false;

        [Unity.Properties.CreateProperty]
        [field: SerializeField]
        public int IdxInGraph
        {
            get; set;
        }

        /// <summary>
        /// As in the matchmaking element, this timer's backing field is not marked for
        /// serialization, so only the two properties above persist through Unity serialization.
        /// </summary>
        [Unity.Properties.CreateProperty]
        public float UpdateTimer
        {
            get; set;
        }
    }
}
