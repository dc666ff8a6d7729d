/*
 * Declares a per-graph task buffer element, the definition class that authors it, and an ECS
 * system that visits graphs holding that buffer. Each update, the system narrows its stored query
 * to entities whose shared graph-definition component matches its `definition` field and whose
 * task buffer changed since the system last ran. It then schedules a parallel pass that gets each
 * matching graph entity, its graph component and its control-task buffer.
 */
using System;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Profiling;
using Unity.Properties;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskRaiseInvaderEvict : ITaskComponent, IBufferElementData, IComponentTimer
    {
        [SerializeField]
        private int definitionUID;
        [SerializeField]
        private int idxInGraph;
        /// <summary>
        /// Returns false for every element of this task type.
        /// </summary>
        public bool KeepRunningIfComplete => false;
        [CreateProperty]
        public int DefinitionUID { get => definitionUID; set => definitionUID = value; }
        [CreateProperty]
        public int IdxInGraph { get => idxInGraph; set => idxInGraph = value; }

        [CreateProperty]
        public float UpdateTimer { get => updateTimer; set => updateTimer = value; }

        /// <summary>
        /// Without `[SerializeField]`, Unity serialization skips this private timer, unlike the UID
        /// and index fields above.
        /// </summary>
        private float updateTimer;
    }

    [Serializable]
    public class TaskRaiseInvaderEvict : TaskDefinition<EDBTaskRaiseInvaderEvict>
    {
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            base.ValidateDataInternal(context, state, withRuntimeLog);
        }
    }

    [UpdateAfter(typeof(ESExecuteTaskHuntingShells))]
    public partial class ESExecuteTaskRaiseInvaderEvict : ESExecuteTask<EDBTaskRaiseInvaderEvict>, ISystemPauseWithGame
    {
        private EntityQuery query;
        private ProfilerMarker taskMarker;
        /// <summary> The graph definition whose graphs this system visits. </summary>
        public GraphDefinition definition;

        protected override void UpdateAll()
        {
            // Filters stay on the stored query between updates, so clearing them first keeps each
            // update from stacking another shared-component and change filter onto the same query.
            query.ResetFilter();
            query.AddSharedComponentFilter(new ECGraphDefinition { Value = this.definition });
            // A chunk is visited only if its `EDBTaskRaiseInvaderEvict` buffer was written since
            // this system last ran.
            query.AddChangedVersionFilter(ComponentType.ReadWrite<EDBTaskRaiseInvaderEvict>());

            // `WithStoreEntityQueryInField` puts the query generated for this lambda into `query`,
            // which is why the filters set above apply to this pass.
            Entities
                .WithStoreEntityQueryInField(ref query)
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskRaiseInvaderEvict> tasks) =>
                {
                }).ScheduleParallel();
        }

        private static void Start(Entity graphEntity, in ECGraph ecGraph, ref EDBControlTask control)
        {

        }
    }
}
