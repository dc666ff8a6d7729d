/*
 * Authoring definition for a dummy objective trigger task, tied to EDBTaskTriggerDummyObjective
 * through TaskDefinition, holding a sub-goal tag plus objective status and completion settings.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    [Serializable]
    public class TaskTriggerDummyObjective : TaskDefinition<EDBTaskTriggerDummyObjective>
    {
        /// <summary>
        /// Plain serialized string; nothing in this class checks it.
        /// </summary>
        public string SubGoalTag;
        public ObjectiveStatus Status;
        public ObjectiveCompletion Completion;

        public override void CreateBlittable(ref EDBTaskTriggerDummyObjective element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
