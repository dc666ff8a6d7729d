/*
 * Editor-side, serializable data for the character attribute check task. CreateBlittable copies it
 * into the runtime buffer element, resolving the two event names to transitions through the graph
 * and reading Value into a plain float. GetEvents reports both event names to the graph, and
 * ValidateDataInternal checks the target, the value and both transitions against the owning state.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Assertions;

namespace JALTETOR
{
    [Serializable]
    public partial class TaskCheckCharacterAttributeDefinition : TaskDefinition<EDBTaskCheckCharacterAttribute>
    {
        [SerializeReference] public DynamicEntity_Character Target = new();
        public EAttribute Type;
        /// <summary>
        /// New definitions compare for equality until set otherwise.
        /// </summary>
        public Operation Compare = Operation.Equal;
        [SerializeReference] public StaticFloat Value = new();
        /// <summary> The events the task leaves by when the comparison holds, and when it does not. </summary>
        public StaticString TransitionTrue = new();
        public StaticString TransitionFalse = new();

        public override void CreateBlittable(ref EDBTaskCheckCharacterAttribute element, GraphDefinition graph)
        {
            element.TransitionTrue = graph.GetTransitionBlittable(TransitionTrue, this);
            element.TransitionFalse = graph.GetTransitionBlittable(TransitionFalse, this);

            element.Target = Target.CreateBlittable();
            element.Type = Type;
            element.Compare = Compare;
            // Value is read once here, so the element keeps a fixed float and later edits need a
            // new bake.
            element.Value = Value.Get();
        }

        public override List<StaticString> GetEvents()
        {
            // Returns a fresh list each call with the true event first.
            return new() { TransitionTrue, TransitionFalse };
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            ValidationErrors.CheckComponent(context.name, this, state.Name, nameof(Target), Target, withRuntimeLog);
            ValidationErrors.CheckComponent(context.name, this, state.Name, nameof(Value), Value, withRuntimeLog);
            ValidationErrors.CheckTransition(context, state, TransitionFalse, withRuntimeLog);
            ValidationErrors.CheckTransition(context, state, TransitionTrue, withRuntimeLog);
        }

        /// <summary>
        /// Unity serializes enums as their integer values (Equal 0, LessThan 1, MoreThan 2), so
        /// reordering these members changes what already saved definitions mean.
        /// </summary>
        public enum Operation
        {
            Equal,
            LessThan,
            MoreThan,
        }
    }
}
