/*
 * Defines a graph task that looks at a target. TaskLookAtDefinition refers to a target entity
 * variable. CreateBlittable converts that variable to an EntityBlittable and stores it with the
 * definition UID in an EDBTaskLookAt buffer element. The element reports true for
 * KeepRunningIfComplete.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Burst;
using Unity.Entities;
using Unity.Jobs;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct EDBTaskLookAt : ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// Filled in CreateBlittable from the definition's DynamicEntity.
        /// </summary>
        public EntityBlittable Target;

        [CreateProperty]
        [field: SerializeField]
        public int DefinitionUID { get; set; }
        
        public bool KeepRunningIfComplete => true;
        
        [CreateProperty]
        [field: SerializeField]
        public int IdxInGraph { get; set; }

        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
    
    [Serializable]
    public class TaskLookAtDefinition : TaskDefinition<EDBTaskLookAt>
    {
        [SerializeReference]
        public DynamicEntity Target;

        public override void CreateBlittable(ref EDBTaskLookAt element, GraphDefinition graph)
        {
            element.DefinitionUID = DefinitionUID;
            // Expects Target to be set; ValidateDataInternal reports a null Target as an error.
            element.Target = Target.CreateBlittable();
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // The null check comes first, so IsEmpty is only called on a set Target. An empty
            // Target is reported as not being a variable of the graph.
            if (Target == null)
                RaiseValidation(nameof(Target) + " is null", context, state, withRuntimeLog, BELLENO.Core.Logging.LogLevel.Error);
            else if (Target.IsEmpty(context))
                RaiseValidation(nameof(Target) + " is not a variable of the graph", context, state, withRuntimeLog, BELLENO.Core.Logging.LogLevel.Error);
        }
    }
}
