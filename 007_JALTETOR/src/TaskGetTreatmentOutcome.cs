/*
 * Declares a graph task that leads to one of two transitions, a success and a fail, for a target
 * character at a location. TaskGetTreatmentOutcome holds the editor-set references and
 * transitions. CreateBlittable converts each of them into an EDBTaskGetTreatmentOutcome buffer
 * element. ValidateDataInternal asserts the references and replaces any transition with an empty
 * target state name by TransitionBlittable.Null. That replacement changes the stored fields, so
 * CreateBlittable writes different transitions depending on whether validation ran before it.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using UnityEngine.Assertions;

namespace JALTETOR
{
    [System.Serializable]
    public class TaskGetTreatmentOutcome : TaskDefinition<EDBTaskGetTreatmentOutcome>
    {
        [SerializeReference]
        public DynamicEntity_Location Location;

        [SerializeReference]
        public DynamicEntity_Character Target;

        /// <summary> Taken when the treatment succeeds, and when it fails. </summary>
        public TransitionBlittable TransitionSuccess;
        public TransitionBlittable TransitionFail;

        public override void CreateBlittable(ref EDBTaskGetTreatmentOutcome element, GraphDefinition graph)
        {
            base.CreateBlittable(ref element, graph);
            element.Location = Location.CreateBlittable();
            element.Target = Target.CreateBlittable();
            // Transitions are resolved against the graph, which lets IsValid(context) check them
            // against that graph.
            element.TransitionSuccess = TransitionSuccess.CreateBlittable(graph);
            element.TransitionFail = TransitionFail.CreateBlittable(graph);
        }

        public override List<StaticString> GetEvents()
        {
            // Returns the events list itself, not a copy, so callers that change it also change
            // the task's list.
            return events;
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            base.ValidateDataInternal(context, state, withRuntimeLog);

            // Unlike the Target assert below, this one has no message naming the task.
            Assert.IsNotNull(Location);
            Assert.IsNotNull(Target, Name + " - Target is not Valid");

            // A transition counts as set only when its target state name is not empty. For
            // example, an empty name becomes TransitionBlittable.Null, while a name such as
            // "Recover" must pass IsValid(context).
            if (TransitionSuccess.ToStateDefinitionName.ToString().Length > 0)
                Assert.IsTrue(TransitionSuccess.IsValid(context), Name + " - TransitionSuccess is not valid");
            else
                TransitionSuccess = TransitionBlittable.Null;

            // Uses the same rule for the fail branch, so either transition can be left unset on
            // its own.
            if (TransitionFail.ToStateDefinitionName.ToString().Length > 0)
                Assert.IsTrue(TransitionFail.IsValid(context), Name + " - TransitionFail is not valid");
            else
                TransitionFail = TransitionBlittable.Null;
        }
    }

    [System.Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct EDBTaskGetTreatmentOutcome : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public EntityBlittable Location;

        public EntityBlittable Target;

        public TransitionBlittable TransitionSuccess;
        public TransitionBlittable TransitionFail;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Fixed false and not serialized, the same as in the other task element types.
        /// </summary>
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
