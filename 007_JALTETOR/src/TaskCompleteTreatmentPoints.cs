/*
 * Authoring definition for the complete-treatment-points task and its runtime buffer element. The
 * definition's character reference is turned into an EntityBlittable target when the graph is
 * built, and validation flags an empty target.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class TaskCompleteTreatmentPoints : TaskDefinition<EDBTaskCompleteTreatmentPoints>
    {
        [SerializeReference]
        public DynamicEntity_Character Target;

        public override void CreateBlittable(ref EDBTaskCompleteTreatmentPoints element, GraphDefinition graph)
        {
            // The new struct resets every field, so the base call runs after it, letting whatever
            // it fills in survive.
            element = new EDBTaskCompleteTreatmentPoints()
            {
                Target = this.Target.CreateBlittable(),
            };

            base.CreateBlittable(ref element, graph);
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Reports an empty Target before the base checks run.
            RaiseValidationIfEmpty(Target, nameof(Target), context, state, withRuntimeLog);
            base.ValidateDataInternal(context, state, withRuntimeLog);
        }
    }

    [Serializable]
    public struct EDBTaskCompleteTreatmentPoints : ITaskComponent, IBufferElementData, IComponentTimer
    {
        public EntityBlittable Target;

        public bool KeepRunningIfComplete => false;

        // IComponentTimer
        [CreateProperty] [field: SerializeField] public int DefinitionUID { get; set; }
        [CreateProperty] [field: SerializeField] public int IdxInGraph { get; set; }
        [CreateProperty] public float UpdateTimer { get; set; }
    }
}
