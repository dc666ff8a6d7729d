/*
 * Serializable task definition holding an array of polymorphic IState entries; its blittable
 * element is built by the base class alone, and validation requires at least one state.
 */
using JALTETOR.SetTimelineState;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR.Task
{
    [System.Serializable]
    public class SetTimelineState : TaskDefinition<EDBTaskSetTimelineState>
    {
        /// <summary>
        /// SerializeReference lets Unity store each element as its concrete IState subtype.
        /// </summary>
        [SerializeReference] public IState[] State;
        public override void CreateBlittable(ref EDBTaskSetTimelineState element, GraphDefinition graph)
        {
            base.CreateBlittable(ref element, graph);
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // An empty array raises an error-level validation message.
            if (State.Length == 0)
                RaiseValidation($"{nameof(State)} array must contain at least one element", context, state, withRuntimeLog, BELLENO.Core.Logging.LogLevel.Error);
        }
    }
}
