/*
 * Implements a graph task that holds a level ID and a star rank. Validation adds the task to each
 * state that `GetStatesWithEvent` returns for the level ID, and it reports a true or false
 * transition that targets the state owning the task. The runtime system applies a condition that
 * returns false for every element, so UpdateTask always receives false for tasks of this type.
 */
using System;
using System.Collections.Generic;
using Unity.Entities;
using Unity.Profiling;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;


using UObject = UnityEngine.Object;
using CompilerGeneratedAttribute = System.Runtime.CompilerServices.CompilerGeneratedAttribute;
using UnityEngine.Profiling;
using Unity.Collections;
using Unity.Burst;
using Unity.Mathematics;
using Unity.Properties;

namespace JALTETOR {
    [Serializable]
    public partial class TaskHasStarsInLevel : TaskDefinition<EDBTaskHasStarsInLevel> {
        /// <summary>
        /// Used during validation as the event key, after conversion to a StaticString.
        /// </summary>
        public int LevelID;
        /// <summary>
        /// Read by none of the methods here.
        /// </summary>
        public LevelStarRank StarRank;
        /// <summary>
        /// Only the transitions are copied into the runtime element, so LevelID and StarRank do
        /// not reach EDBTaskHasStarsInLevel.
        /// </summary>
        public override void CreateBlittable(ref EDBTaskHasStarsInLevel element, GraphDefinition graph) {
            element.TransitionTrue = TransitionTrue.CreateBlittable(graph);
            element.TransitionFalse = TransitionFalse.CreateBlittable(graph);
        }
        /// <summary>
        /// Returning null means this task supplies no event names through this list.
        /// </summary>
        public override List<StaticString> GetEvents() {
            return null;
        }
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) {
            base.ValidateDataInternal(context, state, withRuntimeLog);
            // HACK: Making sure dependent states have a reference to this task, which is a bit odd
            var states = context.GetStatesWithEvent(LevelID.ToStaticString());
            // The Contains check stops repeated validation runs from adding this task twice to a
            // state.
            foreach (var externalState in states)
            {
                if (externalState.Tasks.Contains(this))
                    continue;

                externalState.Tasks.Add(this);
            }


            // This flags a true transition that targets the owning state. The message includes the
            // ID and name of the first node whose state contains this task.
            if (TransitionTrue.StateDefinition == state) {
                var errStringTrue = new BurstableString(128);
                errStringTrue.Append(this.Name);
                errStringTrue.Append(StaticStringCache.TwoSpaces);
                errStringTrue.Append(StaticStringCache.NodeWith);
                errStringTrue.Append(StaticStringCache.ID);
                errStringTrue.Append(context.GetNodeIDAsInt(context.GetStateNodeIndicesContaining(this).GetAtAsIterator(0)));
                errStringTrue.Append(StaticStringCache.AndName);
                errStringTrue.Append(context.GetNodeName(context.GetStateNodeIndicesContaining(this).GetAtAsIterator(0)));
                errStringTrue.Append(StaticStringCache.HasTransitionOnTrue);
                errStringTrue.Append(StaticStringCache.IsPointingBackAtItself);
                this.AddValidationErrorStatement(context, errStringTrue, state);
                // Disposed once AddValidationErrorStatement has been given the string.
                errStringTrue.Dispose();
            }
            // Same check and message for the false transition.
            if (TransitionFalse.StateDefinition == state) {
                var errStringTrue = new BurstableString(128);
                errStringTrue.Append(this.Name);
                errStringTrue.Append(StaticStringCache.TwoSpaces);
                errStringTrue.Append(StaticStringCache.NodeWith);
                errStringTrue.Append(StaticStringCache.ID);
                errStringTrue.Append(context.GetNodeIDAsInt(context.GetStateNodeIndicesContaining(this).GetAtAsIterator(0)));
                errStringTrue.Append(StaticStringCache.AndName);
                errStringTrue.Append(context.GetNodeName(context.GetStateNodeIndicesContaining(this).GetAtAsIterator(0)));
                errStringTrue.Append(StaticStringCache.HasTransitionOnFalse);
                errStringTrue.Append(StaticStringCache.IsPointingBackAtItself);
                this.AddValidationErrorStatement(context, errStringTrue, state);
                errStringTrue.Dispose();

            }
        }
    }

    /// <summary>
    /// Runtime buffer element of the task, holding the transitions plus the bookkeeping that
    /// ITaskComponent and IComponentTimer require.
    /// </summary>
    [Serializable]
    public struct EDBTaskHasStarsInLevel : ITaskComponent, IBufferElementData, IComponentTimer {
        public TransitionBlittable TransitionTrue;
        public TransitionBlittable TransitionFalse;
        /// <summary>
        /// The field target attribute places SerializeField on the auto-property's backing field,
        /// so Unity serializes the value. IdxInGraph gets the same treatment.
        /// </summary>
        [field: SerializeField] [CreateProperty] public int DefinitionUID { get; set; }
        public bool KeepRunningIfComplete => true;
        [field: SerializeField] [CreateProperty] public int IdxInGraph { get; set; }
        /// <summary>
        /// UpdateTimer has no SerializeField, so Unity leaves it out of serialization, unlike
        /// DefinitionUID and IdxInGraph.
        /// </summary>
        [CreateProperty] public float UpdateTimer { get; set; }
    }

    [UpdateAfter(typeof(ESInitialize_Graphs))]
    public class ESExecuteTaskHasStarsInLevel : ESExecuteTask<EDBTaskHasStarsInLevel>, ISystemPauseWithGame {
        protected override void UpdateAll() {
            using var e = s_Marker.Auto();
            // The lambda runs on the main thread without Burst, once for each entity that has a
            // graph, a control buffer and a buffer of this task type.
            Entities
                .WithoutBurst()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskHasStarsInLevel> tasks) => {
                    // The task and its control are selected by graph.CurrentTaskIndex. The
                    // condition is the constant false, whatever the element holds.
                    UpdateTask<EDBTaskHasStarsInLevel>(graph, ref taskControls.ElementAt(graph.CurrentTaskIndex), tasks[graph.CurrentTaskIndex], ref graph.Transition,
                        static (ref EDBTaskHasStarsInLevel definition) => false
                    );
                }).Run();
        }
        private ProfilerMarker s_Marker = new ProfilerMarker("ESExecuteTaskHasStarsInLevel");

        /// <summary>
        /// Start / Activate the task
        /// </summary>
        /// <param name="graphEntity"></param>
        /// <param name="task"></param>
        /// <param name="control"></param>
        private static void Start(Entity graphEntity, in EDBTaskHasStarsInLevel task, ref EDBControlTask control, ref TransitionBlittable transition) {
        }
    }
}
