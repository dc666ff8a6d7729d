/*
 * Defines the exit-trigger task's buffer element and its authoring definition. Baking copies the
 * success phase and layer into the element and builds the success transition from the last
 * configured event transition. If the target names Self, baking clears it. Saving stores only the
 * current phase and skips tasks still in the Entering phase; restoring writes that phase back into
 * the element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskTriggerAnimExit : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public TransitionBlittable          TransitionOnSuccess;

        public SNodeSearch                  Target;

        public TriggerAnimPhase             SuccessWhen;
        public AnimTier                     SuccessLayer;

        /// <summary>
        /// The runtime phase, and the only field that save and restore touch.
        /// </summary>
        public TriggerAnimPhase             CurrentPhase;

        /// <inheritdoc />
        [field: UnityEngine.SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        /// <inheritdoc />
        public bool KeepRunningIfComplete => true;

        /// <inheritdoc />
        [field: UnityEngine.SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }

        /// <inheritdoc />
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }

    [System.Serializable]
    public partial class TaskTriggerAnimExitDefinition : TaskDefinition<EDBTaskTriggerAnimExit>
    {
        public NodeSearch                   Target;

        public TriggerAnimPhase             SuccessWhen;
        public AnimTier                     SuccessLayer;

        /// <summary>
        /// The transition taken on success, filled from the last of the event transitions.
        /// </summary>
        public TransitionBlittable          TransitionOnSuccess;
        public List<TransitionDefinition>   eventTransition = new List<TransitionDefinition>();

        /// <inheritdoc />
        public override void                    CreateBlittable(
            ref EDBTaskTriggerAnimExit            element,
            GraphDefinition                 graph)
        {
            // NodeSearch is converted, not child nodes
            var _ = GetChildNodeId(Target);

            element.SuccessWhen             = SuccessWhen;
            element.SuccessLayer            = SuccessLayer;
            // Last() throws if eventTransition is empty, so at least one event transition must be
            // configured. The result is written into this definition's own TransitionOnSuccess
            // field.
            TransitionOnSuccess.CreateBlittableFrom(
                0,
                -1, 
                eventTransition.Last());

            // A target whose text is exactly "Self" is replaced in the element by a default
            // SNodeSearch. This happens after the resolution call above.
            if (_isSelfTargeting) element.Target = new SNodeSearch();
        }

        /// <inheritdoc />
        protected override void                 RestoreSaveDataInternal(
            ref EDBTaskTriggerAnimExit            element,
            Graph                           graph, 
            in ITaskSaveData                data,
            in TaskRestoreParameters        parameters)
        {
            // The as cast yields null for any other save data type, and the member access then
            // throws. The data passed in must therefore be a TaskTriggerAnimExitSaveData.
            element.CurrentPhase            = (data as TaskTriggerAnimExitSaveData).CurrentPhase;
        }

        /// <inheritdoc />
        protected override ITaskSaveData        SaveInternal(
            in EDBTaskTriggerAnimExit             element)
        {
            // Returning null means no save data is kept for a task that is still entering. For
            // example, a task in Animating saves CurrentPhase = Animating.
            if (element.CurrentPhase == TriggerAnimPhase.Entering) return null;

            return new TaskTriggerAnimExitSaveData
            {
                CurrentPhase                    = element.CurrentPhase,
            };
        }

        private IEnumerable<TriggerAnimPhase>   FilterSuccessWhen()
        {
            // Yields every TriggerAnimPhase except Entering, Animating and Exiting, in the order
            // Enum.GetValues returns them.
            return from TriggerAnimPhase phase in Enum.GetValues(
                    typeof(TriggerAnimPhase))
                where phase != TriggerAnimPhase.Entering &&
                      phase != TriggerAnimPhase.Animating &&
                      phase != TriggerAnimPhase.Exiting
                select phase;
        }

        private bool                            _isSelfTargeting =>
            !Target.Unassigned && Target.ToString() == "Self";

        /// <inheritdoc />
        public override List<StaticString>      GetEvents()
        {
            // Returns a new empty list on each call, so this task declares no events.
            return new List<StaticString>();
        }

        /// <inheritdoc />
        protected override void                 ValidateDataInternal(
            GraphDefinition            context,
            StateDefinition            state,
            bool                       withRuntimeLog)
        {
            ValidateChildNodeNotNull( Target, "Target");
        }
    }
}
