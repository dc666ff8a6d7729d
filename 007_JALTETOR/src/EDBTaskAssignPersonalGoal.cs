/*
 * Defines a per-task buffer element and an entity system that starts whichever task a graph entity
 * currently points at. Each update runs in parallel over graph entities. It reads the graph's
 * CurrentTaskIndex and uses it to pick the matching task element and control element. A control
 * that is idle and not yet complete is then started. GetQuery builds a separate query for entities
 * holding both buffers and a character identity, and the system stores it once when it is created.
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
    public struct EDBTaskAssignPersonalGoal : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [field: SerializeField]
        [field: CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Every element reports false, so a completed task of this kind does not ask to keep
        /// running.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [field: CreateProperty]
        public int IdxInGraph { get; set; }

        /// <summary>
        /// Without SerializeField this timer is not saved by Unity serialization, unlike the two
        /// fields above.
        /// </summary>
        [field: CreateProperty]
        public float UpdateTimer { get; set; }
    }

    public class ESExecuteTaskAssignPersonalGoal : ESExecuteTask<EDBTaskAssignPersonalGoal>
    {
        //----- First init only
        static List<StudentInstance> _characterCache;
        
        //----- Cache
        EntityQuery _characterQuery;
        EntityQuery _entityQuery;
        
        //----- Debug
        ProfilerMarker profiler_UpdateAll;

        ////////////////////////////////////////////////////////////

        protected override void UpdateAll()
        {
            // Entities with IComponentTimerDisabled are skipped, and the generated query is kept
            // in _entityQuery.
            Entities
                .WithNone<IComponentTimerDisabled>()
                .WithStoreEntityQueryInField(ref _entityQuery)
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskAssignPersonalGoal> tasks) =>
                {
                    // The same index reads both buffers, so they must share one order; index 2
                    // means tasks[2] and taskControls[2].
                    var idxInGraph = graph.CurrentTaskIndex;
                    var task = tasks[idxInGraph];
                    // A reference is taken so that Start changes the stored control, not a copy.
                    ref var control = ref taskControls.ElementAt(idxInGraph);
                    
                    if (control.IsRunningOrPending)
                        return;
                    
                    Start(graphEntity, in task, ref control);
                })
                .WithEntityQueryOptions(EntityQueryOptions.FilterWriteGroup)
                .ScheduleParallel();
        }

        static void Start(Entity graphEntity, in EDBTaskAssignPersonalGoal task, ref EDBControlTask control)
        {
            // A completed control is never restarted, so a finished task stays finished.
            if (control.State == ETaskControlState.Complete)
                return;

            control.Start(true);
        }

        public static EntityQuery GetQuery(ComponentSystemBase componentSystem)
        {
            // WithAny with a single type still makes EDBCharacterIdentity required, alongside both
            // buffers.
            EntityQueryBuilder builder = new EntityQueryBuilder(Allocator.Temp)
                .WithAll<EDBTaskAssignPersonalGoal, EDBControlTask>()
                .WithAny<EDBCharacterIdentity>()
                .WithOptions(EntityQueryOptions.FilterWriteGroup);
			return builder.Build(componentSystem);
        }
        
        protected override void OnCreateForCompiler()
        {
            base.OnCreateForCompiler();
            
            _characterQuery = GetQuery(this);
            
            profiler_UpdateAll = new ProfilerMarker("ESExecuteTaskAssignPersonalGoal_UpdateAll");
        }
    }
}
