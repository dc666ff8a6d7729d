/*
 * Declares a graph task for a training-started event. The buffer element holds only the fields
 * shared by game-event tasks, with no event-specific data, and the authoring class adds no
 * settings.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;
using Unity.Properties;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskGameEvent_TrainingStarted : IEDBTaskGameEvent_Base, IBufferElementData
    {
        public bool KeepRunningIfComplete => false;

        [field: SerializeField]
        [CreateProperty]
        [MarkdownTooltip("The index of this task in the graph's task list")]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        [MarkdownTooltip("This is the time the task has remaining to do its thing\nx < -1: Don't update the timer (resets to x every time it's started)\n-1 <= x <= 0: Update the timer (Resets to 0 every time it's started)\nx > 0: Countdown which ends the task on completion")]
        public float UpdateTimer { get; set; }

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }

        /// <summary>
        /// Set on the control record once the task has fired, so the same event does not trigger it
        /// again.
        /// </summary>
        public bool Triggered { get; set; }

        [field: SerializeField]
        public TransitionBlittable TransitionWhenTrue { get; set; }
    }

    [Serializable]
    public class TaskGameEvent_TrainingStarted : TaskGameEvent_Base<EDBTaskGameEvent_TrainingStarted>
    {
        /// <summary>
        /// Validation is empty, so every configuration of this task passes.
        /// </summary>
        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
