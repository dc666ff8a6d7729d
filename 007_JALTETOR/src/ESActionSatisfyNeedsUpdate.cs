/*
 * Defines the update and end systems for the satisfy-needs action. ESActionSatisfyNeedsUpdate
 * keeps lookups for graph, graph-complete and node components and passes them, with an
 * EntityCommandBuffer, into a Burst-compiled chunk job through a capture struct that
 * ReadFromDisplayClass copies field by field. That job reads each action entity's ECAction and
 * ECActionSatisfyNeeds through one value provider per lambda parameter, whose per-chunk runtimes
 * it reaches through a raw pointer. ESActionSatisfyNeedsEnd pairs an EndJob with a capture struct
 * copied in both directions, and exposes its per-entity work through a static delegate of the
 * structural-change provider's delegate type.
 */
using Unity.Entities;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Collections;

namespace JALTETOR
{
    /// <summary>
    /// Overrides Update from ESActionUpdateSystem, which receives the EntityCommandBuffer, and also
    /// carries the ISystemDebugPauseWithGame marker interface.
    /// </summary>
    public class ESActionSatisfyNeedsUpdate : ESActionUpdateSystem, BELLENO.Core.ISystemDebugPauseWithGame
    {
        /// <summary>
        /// System-side copies of the three graph lookups that the job receives as its read-only
        /// graphs, graphCompletes and nodes fields.
        /// </summary>
        private ComponentDataFromEntity<BELLENO.Core.GOOSE.ECGraph> _cfeGraphs;
        private ComponentDataFromEntity<BELLENO.Core.GOOSE.ECGraphComplete> _cfeGraphCompletes;
        private ComponentDataFromEntity<BELLENO.Core.GOOSE.ECNode> _cfeNode;

        protected override void OnCreate()
        {
        }

        protected override void Update(EntityCommandBuffer ecb)
        {
        }

        /// <summary>
        /// The three lookups are only read, so the job may run alongside other readers, while every
        /// write goes through ecb as recorded commands that take effect when the buffer is played
        /// back.
        /// </summary>
        [BurstCompile]
        private struct SatisfyNeedsJob : IJobChunk
        {
            [ReadOnly]
            public ComponentDataFromEntity<BELLENO.Core.GOOSE.ECNode> nodes;
            [ReadOnly]
            public ComponentDataFromEntity<BELLENO.Core.GOOSE.ECGraph> graphs;
            [ReadOnly]
            public ComponentDataFromEntity<BELLENO.Core.GOOSE.ECGraphComplete> graphCompletes;
            /// <summary>
            /// Not marked ReadOnly, because recording commands into the buffer is a write.
            /// </summary>
            public EntityCommandBuffer ecb;
            private LambdaParameterValueProviders _lambdaParameterValueProviders;
            /// <summary>
            /// Unity's job safety checks reject pointer fields in a job struct; this attribute lets
            /// the raw runtimes pointer stay here.
            /// </summary>
            [NativeDisableUnsafePtrRestriction]
            private unsafe LambdaParameterValueProviders.Runtimes* _runtimes;

            /// <summary>
            /// Per-entity body: the action entity, its ECAction by writable ref, and
            /// ECActionSatisfyNeeds by in-ref, matching the read-only provider for that parameter.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            internal void OriginalLambdaBody(
                Entity actionEntity,
                ref ECAction action,
                [In] ref ECActionSatisfyNeeds actionData
            )
            {
            }

            /// <summary>
            /// Copies only the captured lookups and the buffer; the value providers and the
            /// runtimes pointer are not touched here.
            /// </summary>
            public void ReadFromDisplayClass(ref SatisfyNeedsDisplayClass displayClass)
            {
                this.nodes = displayClass.nodes;
                this.graphs = displayClass.graphs;
                this.graphCompletes = displayClass.graphCompletes;
                this.ecb = displayClass.ecb;
            }

            public void Execute(
                ArchetypeChunk chunk,
                int chunkIndex,
                int firstEntityIndex
            )
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void IterateEntities(
                ref ArchetypeChunk chunk,
                ref LambdaParameterValueProviders.Runtimes runtimes
            )
            {
            }


            public void ScheduleTimeInitialize(
                ESActionSatisfyNeedsUpdate componentSystem,
                ref SatisfyNeedsDisplayClass displayClass
            )
            {

            }
            /// <summary>
            /// One provider per lambda parameter, in parameter order; the entity and
            /// ECActionSatisfyNeeds providers are ReadOnly, while the ECAction one is not, since
            /// the body takes action by writable ref.
            /// </summary>
            private struct LambdaParameterValueProviders
            {
                [ReadOnly]
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity
                    forParameter_actionEntity;
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<
                    ECAction
                > forParameter_action;
                [ReadOnly]
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<
                    ECActionSatisfyNeeds
                > forParameter_actionData;

                public void ScheduleTimeInitialize(
                    ESActionSatisfyNeedsUpdate componentSystem
                )
                {
                }

                public Runtimes PrepareToExecuteOnEntitiesInMethod(
                    ref ArchetypeChunk p0,
                    int p1,
                    int p2
                )
                {
                    return default(Runtimes);
                }
                /// <summary>
                /// Per-chunk state with one field per parameter, mirroring the provider fields
                /// above.
                /// </summary>
                public struct Runtimes
                {
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.Runtime
                        runtime_actionEntity;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<
                        ECAction
                    >.Runtime runtime_action;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<
                        ECActionSatisfyNeeds
                    >.Runtime runtime_actionData;
                }
            }
        }

        /// <summary>
        /// Holds the values captured for the job: the three lookups and the command buffer. Auto
        /// layout lets the runtime choose the field order.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        [CompilerGenerated]
        private struct SatisfyNeedsDisplayClass
        {
            public ComponentDataFromEntity<BELLENO.Core.GOOSE.ECNode> nodes;
            public ComponentDataFromEntity<BELLENO.Core.GOOSE.ECGraph> graphs;
            public ComponentDataFromEntity<BELLENO.Core.GOOSE.ECGraphComplete> graphCompletes;
            public EntityCommandBuffer ecb;
        }

        private EntityQuery _query;

        /// <summary>
        /// The two lookups are taken by ref, so the lookup structs themselves are passed by
        /// reference; the action data comes by in-ref and the graph entity by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static bool HasResultChanged(
            [In] ref ECActionSatisfyNeeds actionData,
            Unity.Entities.Entity graphEntity,
            ref ComponentDataFromEntity<BELLENO.Core.GOOSE.ECGraph> graphs,
            ref ComponentDataFromEntity<BELLENO.Core.GOOSE.ECGraphComplete> graphCompletes
        )
        {
            bool a = false;
            return a;
        }

        public ESActionSatisfyNeedsUpdate()
        {
        }

        protected override void OnCreateForCompiler()
        {
        }

        public static EntityQuery GetQuery(ComponentSystemBase componentSystem)
        {
            return default(EntityQuery);
        }
    }

    /// <summary>
    /// Companion system built on ESActionEndSystem with the same debug-pause marker interface; it
    /// keeps its own query and a profiler marker for timing its work.
    /// </summary>
    public class ESActionSatisfyNeedsEnd : ESActionEndSystem, BELLENO.Core.ISystemDebugPauseWithGame
    {
        private Unity.Entities.EntityQuery _query;
        private Unity.Profiling.ProfilerMarker _profilerMarker;

        protected override void Update(EntityCommandBuffer ecb)
        {
        }

        public ESActionSatisfyNeedsEnd()
        {
        }

        protected override void OnCreateForCompiler()
        {
        }

        /// <summary>
        /// Unlike SatisfyNeedsJob this is not an IJobChunk: it carries the system itself and a
        /// command buffer, and its Execute takes the system and a query directly.
        /// </summary>
        private struct EndJob
        {
            /// <summary>
            /// Static, so a single delegate assigned in the static constructor serves every EndJob;
            /// its type is the PerformLambdaDelegate that StructuralChangeEntityProvider declares.
            /// </summary>
            public static Unity.Entities.CodeGeneratedJobForEach.StructuralChangeEntityProvider.PerformLambdaDelegate _performLambdaDelegate;

            public ESActionSatisfyNeedsEnd system;

            public EntityCommandBuffer ecb;

            private LambdaParameterValueProviders _lambdaParameterValueProviders;

            /// <summary>
            /// Raw pointer to the runtimes, allowed in the struct by
            /// NativeDisableUnsafePtrRestriction as in SatisfyNeedsJob.
            /// </summary>
            [NativeDisableUnsafePtrRestriction]
            private unsafe LambdaParameterValueProviders.Runtimes* _runtimes;

            /// <summary>
            /// Per-entity body taking the action entity and a writable ref to its ECAction; unlike
            /// the update job it has no satisfy-needs data parameter.
            /// </summary>
            internal void OriginalLambdaBody(Unity.Entities.Entity actionEntity, ref ECAction action)
            {
            }

            /// <summary>
            /// Copies system and ecb into the job; WriteToDisplayClass below copies the same two
            /// fields back so the capture struct sees any change the job made to them.
            /// </summary>
            public void ReadFromDisplayClass(ref EndDisplayClass displayClass)
            {
                this.system = displayClass.system;
                this.ecb = displayClass.ecb;
            }

            public void WriteToDisplayClass(ref EndDisplayClass displayClass)
            {
                displayClass.system = system;
                displayClass.ecb = ecb;
            }

            /// <summary>
            /// A static constructor runs once before the type is first used, so
            /// _performLambdaDelegate is set before any EndJob can hand it out.
            /// </summary>
            static unsafe EndJob()
            {
                _performLambdaDelegate = PerformLambda;
            }

            /// <summary>
            /// Static with untyped pointers so it fits the delegate signature: the caller supplies
            /// the job struct and runtimes as void pointers together with the entity being
            /// processed.
            /// </summary>
            public static unsafe void PerformLambda(
                void* jobStructPtr,
                void* runtimesPtr,
                Unity.Entities.Entity entity
            )
            {
            }

            public void Execute(ComponentSystemBase componentSystem, EntityQuery query)
            {
            }

            private struct LambdaParameterValueProviders
            {
                [ReadOnly]
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity
                    forParameter_actionEntity;
                private Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<
                    ECAction
                > forParameter_action;
                public Runtimes PrepareToExecuteWithStructuralChanges(
                    ComponentSystemBase p0,
                    EntityQuery p1
                )
                {
                    return default(Runtimes);
                }
                /// <summary>
                /// Carries the entity provider alongside the StructuralChangeRuntime variants of
                /// the entity and ECAction runtimes, one for each lambda parameter.
                /// </summary>
                public struct Runtimes
                {
                    public Unity.Entities.CodeGeneratedJobForEach.StructuralChangeEntityProvider _entityProvider;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_Entity.StructuralChangeRuntime
                        runtime_actionEntity;
                    public Unity.Entities.CodeGeneratedJobForEach.LambdaParameterValueProvider_IComponentData<
                        ECAction
                    >.StructuralChangeRuntime runtime_action;
                }
            }

            public void ScheduleTimeInitialize(
                ESActionSatisfyNeedsEnd componentSystem,
                ref EndDisplayClass displayClass
            )
            {
            }
        }

        /// <summary>
        /// Capture struct for EndJob holding only the system and the command buffer; the job both
        /// reads from it and writes back into it.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        [CompilerGenerated]
        private struct EndDisplayClass
        {
            public ESActionSatisfyNeedsEnd system;

            public EntityCommandBuffer ecb;
        }

        public static EntityQuery GetQuery(ComponentSystemBase componentSystem)
        {
            return default(EntityQuery);
        }
    }
}
