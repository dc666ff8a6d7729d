/*
 * Defines the buffer element for a start-assignment task and the serializable class that fills it
 * during validation. ValidateDataInternal validates the true-branch transition, derives the update
 * interval from the state's logic rate, and copies the definition's UID. It then asserts that the
 * UID is nonzero and that the definition's event type matches.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;
using UnityEngine.Assertions;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskGameEvent_StudentStartAssignment : IEDBTaskGameEvent_Base, ITaskComponent, IBufferElementData, IComponentTimer
    {
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        public bool Triggered { get; set; }

        [field: SerializeField]
        public TransitionBlittable TransitionWhenTrue { get; set; }
    }

    [Serializable]
    public class TaskGameEvent_StudentStartAssignment : TaskGameEvent_Base<EDBTaskGameEvent_StudentStartAssignment>
    {
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // The transition is copied to a local because a property can't be passed by ref, and
            // the validated value is written back afterwards.
            TransitionBlittable transitionWhenTrue = base.Data.TransitionWhenTrue;
            ValidateTransition_Internal(context, ref transitionWhenTrue, state, withRuntimeLog);
            base.Data.TransitionWhenTrue = transitionWhenTrue;
            if (state is EDefState eDefState)
            {
                // This gives the interval in seconds between logic updates, so a rate of 10 yields
                // 0.1. States that are not EDefState leave the timer unchanged.
                base.Data.UpdateTimer = 1f / eDefState.LogicUpdateRate;
            }
            base.Data.DefinitionUID = base.Definition.DefinitionUID;
            Assert.AreNotEqual(0, base.Data.DefinitionUID);
            Assert.AreEqual(eventType, base.Definition.GetType().GetEventType());
        }
    }
}
