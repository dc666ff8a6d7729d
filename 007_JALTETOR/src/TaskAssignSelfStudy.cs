/*
 * Holds the authoring definition, buffer element and execution system for a self-study assignment
 * task. The definition carries a count and a list of integer definition ids. The system runs each
 * update in parallel over graph entities. It takes the graph's CurrentTaskIndex as a shared index
 * into the task buffer and the control buffer, and starts the control if it is neither running,
 * pending nor complete. A query for entities with both buffers and a character identity is built
 * once in OnCreateForCompiler and kept in _studentQuery.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class TaskAssignSelfStudy : TaskDefinition<EDBTaskAssignSelfStudy>
    {
        /// <summary>
        /// The count defaults to one when the definition sets no other value.
        /// </summary>
        public int NumToAssign = 1;
        public List<int> Definitions;

        public override void CreateBlittable(ref EDBTaskAssignSelfStudy element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    [Serializable]
    public struct EDBTaskAssignSelfStudy : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [field: CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// This is false for every element, so completion ends the task rather than keeping it
        /// active.
        /// </summary>
        public bool KeepRunningIfComplete => false;


        [field: SerializeField]
        [field: CreateProperty]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// This is exposed as a property but is not marked SerializeField, so Unity does not store
        /// it with the element.
        /// </summary>
        [field: CreateProperty]
        public float UpdateTimer { get; set; }
    }

    public class ESExecuteTaskAssignSelfStudy : ESExecuteTask<EDBTaskAssignSelfStudy>
    {
        //----- First init only
        static List<StudentInstance> _studentCache;
        
        //----- Cache
        EntityQuery _studentQuery;
        EntityQuery _entityQuery;
        
        //----- Debug
        ProfilerMarker profiler_UpdateAll;

        ////////////////////////////////////////////////////////////

        protected override void UpdateAll()
        {
            Entities
                .WithNone<IComponentTimerDisabled>()
                .WithStoreEntityQueryInField(ref _entityQuery)
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskAssignSelfStudy> tasks) =>
                {
                    // The index must be valid for both buffers, which are expected to hold entries
                    // in the same task order.
                    var idxInGraph = graph.CurrentTaskIndex;
                    var task = tasks[idxInGraph];
                    // Held by reference so that the state written by Start lands in the buffer
                    // itself.
                    ref var control = ref taskControls.ElementAt(idxInGraph);
                    
                    // Returning early on running or pending controls keeps a task from being
                    // started twice in a row.
                    if (control.IsRunningOrPending)
                        return;
                    
                    Start(graphEntity, in task, ref control);
                })
                .WithEntityQueryOptions(EntityQueryOptions.FilterWriteGroup)
                .ScheduleParallel();
        }

        static void Start(Entity graphEntity, in EDBTaskAssignSelfStudy task, ref EDBControlTask control)
        {
            // A Complete control is left as it is, so only idle, unfinished tasks reach
            // control.Start.
            if (control.State == ETaskControlState.Complete)
                return;

            control.Start(true);
        }

        public static EntityQuery GetQuery(ComponentSystemBase componentSystem)
        {
            // The Temp allocator fits a builder that only lives for this call; filtering by write
            // group matches the option in UpdateAll.
            EntityQueryBuilder builder = new EntityQueryBuilder(Allocator.Temp)
                .WithAll<EDBTaskAssignSelfStudy, EDBControlTask>()
                .WithAny<EDBCharacterIdentity>()
                .WithOptions(EntityQueryOptions.FilterWriteGroup);
			return builder.Build(componentSystem);
        }
        
        protected override void OnCreateForCompiler()
        {
            base.OnCreateForCompiler();
            
            // The query is built once at creation, after the base setup has run.
            _studentQuery = GetQuery(this);
            
            profiler_UpdateAll = new ProfilerMarker("ESExecuteTaskAssignSelfStudy_UpdateAll");
        }
    }
}
