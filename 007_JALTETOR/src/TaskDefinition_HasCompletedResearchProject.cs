/*
 * Implements a graph task whose condition is true once a research project has reached the Complete
 * or Retired status. During editor validation the task rewrites its project data into a
 * ProgressionResearchProjectCommon, adds itself to the task list of each state that
 * `GetStatesWithEvent` returns for the project, and reports a transition that leads back to its
 * own state. CreateBlittable then packs the project reference and both transitions into the
 * runtime buffer element. Each update, the ECS system reads the current task of each graph entity,
 * checks the project status and gives the result to UpdateTask together with the graph's
 * transition.
 */
using System;
using System.Collections.Generic;
using Unity.Entities;
using Unity.Profiling;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.GOOSE;


using UObject = UnityEngine.Object;
using CompilerGeneratedAttribute = System.Runtime.CompilerServices.CompilerGeneratedAttribute;
using UnityEngine.Profiling;
using Unity.Collections;
using Unity.Burst;
using Unity.Mathematics;
using Unity.Properties;

namespace JALTETOR {
    /// <summary>
    /// Checks if the project is complete or not
    /// </summary>
    [CreateScriptableObjectMenu("Task/Has Completed Research Project")]
    [Serializable]
    public partial class TaskHasCompletedResearchProject : TaskDefinition<EDBTaskHasCompletedResearchProject> {
        public override void CreateBlittable(ref EDBTaskHasCompletedResearchProject element, GraphDefinition graph) {

            // Only a ProgressionResearchProjectCommon becomes a real reference. The DCode and Line
            // variants reach the runtime element only after ValidateDataInternal has turned them
            // into a Common; until then they take the default branch and become ProjectBase.NULL.
            switch (ResearchProject.Data) {
                case ProgressionResearchProjectCommon common: {
                    element.ResearchProject = new Ref_RefCountedSetByOwner<ProjectBase>(common, graph);
                    break;
                }
                default: {
                    element.ResearchProject = new Ref_RefCountedSetByOwner<ProjectBase>(ProjectBase.NULL, graph);
                    break;
                }
            }
            // Both branches need compiled transitions, whatever the project resolved to.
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
            // Each of the three recognized variants leaves a ProgressionResearchProjectCommon in
            // ResearchProject.Data. Data of any other type is left untouched.
            switch (ResearchProject.Data) {
                case ProgressionResearchProjectCommon common: {
                    ResearchProject.Data = common.MutatedIndependentClone();
                    break;
                }
                case ProgressionResearchProjectCommon_DCode dcode: {
                    // A DCode entry keeps only its ResearchProjectType. A fresh Common of that
                    // type is built and then repaired with the entry's own serializer.
                    var independentClone = ProgressionResearchProjectCommon.Create(dcode.ResearchProjectType);
                    independentClone.ValidateAndRepair(dcode.Serializer, context, state, withRuntimeLog);
                    ResearchProject.Data = independentClone;
                    break;
                }
                case ProgressionResearchProjectCommon_Line line: {
                    ProgressionResearchProjectCommon independentClone;
                    // A Line entry first tries the mapping held by the research data singleton. If
                    // no mapping is found, it falls back to a fresh Common of the line's type.
                    if (ProgressionResearchDataScriptableObject.Instance.TryMapResearchProjectLine(line, out var lineMapped)) {
                        independentClone = lineMapped;
                    } else {
                        independentClone = ProgressionResearchProjectCommon.Create(line.ResearchProjectType);
                    }
                    // The repair runs on both the mapped and the freshly created object.
                    independentClone.ValidateAndRepair(line.Serializer, context, state, withRuntimeLog);
                    ResearchProject.Data = independentClone;
                    break;
                }
            }


            // HACK: Making sure dependent states have a reference to this task, which is a bit odd
            var states = context.GetStatesWithEvent(ResearchProject);
            // The Contains check stops repeated validation runs from adding this task twice to the
            // same state.
            foreach (var externalState in states)
            {
                if (externalState.Tasks.Contains(this))
                    continue;

                externalState.Tasks.Add(this);
            }


            // This flags a true transition that targets the state owning the task. The message
            // names the task, then gives the ID and name of the first node whose state contains
            // this task.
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
                // The string is disposed only after AddValidationErrorStatement has been given it.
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
    /// Runtime form of the task, filled by CreateBlittable and read each update by the system
    /// below.
    /// </summary>
    public struct EDBTaskHasCompletedResearchProject : ITaskComponent {
        public TransitionBlittable TransitionTrue;
        public TransitionBlittable TransitionFalse;
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <summary>
        /// The task stays active after its condition has been met.
        /// </summary>
        public bool KeepRunningIfComplete => true;
        [CreateProperty] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
        [CreateProperty] public Ref_RefCountedSetByOwner<ProjectBase> ResearchProject { get; set; }

    }

    /// <summary>
    /// Ordered to update after ESInitialize_Graphs.
    /// </summary>
    [UpdateAfter(typeof(ESInitialize_Graphs))]
    public class ESExecuteTaskHasCompletedResearchProject : ESExecuteTask<EDBTaskHasCompletedResearchProject>, ISystemPauseWithGame {
        protected override void UpdateAll() {
            using var e = s_Marker.Auto();
            // WithoutBurst together with Run executes the lambda on the main thread, with no Burst
            // compilation.
            Entities
                .WithoutBurst()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBControlTask> taskControls, in DynamicBuffer<EDBTaskHasCompletedResearchProject> tasks) => {
                    // The control buffer and the task buffer are both indexed by
                    // graph.CurrentTaskIndex, so the two buffers must line up element for element.
                    UpdateTask<EDBTaskHasCompletedResearchProject>(graph, ref taskControls.ElementAt(graph.CurrentTaskIndex), tasks[graph.CurrentTaskIndex], ref graph.Transition,
                        static (ref EDBTaskHasCompletedResearchProject definition) => {
                            var state = definition.ResearchProject.Data.ResearchProjectState;
                            // A Complete or Retired project yields true. Any other status yields
                            // false.
                            return state is EResearchProjectStatus.Complete or EResearchProjectStatus.Retired;
                        }
                    );
                }).Run();
        }
        private ProfilerMarker s_Marker = new ProfilerMarker("ESExecuteTaskHasCompletedResearchProject");

        /// <summary>
        /// Start / Activate the task
        /// </summary>
        /// <param name="graphEntity"></param>
        /// <param name="task"></param>
        /// <param name="control"></param>
        private static void Start(Metagame metagame, Entity graphEntity, [ReadOnly] in EDBTaskHasCompletedResearchProject task, ref EDBControlTask control, ref TransitionBlittable transition) {
        }
    }
}
