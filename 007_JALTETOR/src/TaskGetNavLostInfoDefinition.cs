/*
 * Converts this task's editor-side definition into its runtime buffer element. Transition masks
 * are built from each transition's target only when one is missing. Named entity and float
 * variables are resolved to buffer indices, and the result slot is filled from StoreDestinationTo.
 * GetEvents declares one event, the walk-to interrupted event, for the graph.
 */
using BELLENO.Core.GOOSE;
using System;
using Unity.Burst;
using Unity.Assertions;
using Unity.Collections;
using Unity.Entities;
using BELLENO.Core;
using static BELLENO.Core.GOOSE.ConditionalDirectives;
using System.Collections.Generic;
using UnityEngine;


namespace JALTETOR
{
    [Serializable]
	public class TaskGetNavLostInfoDefinition : TaskDefinition<EDBTaskGetNavLostInfo>
	{
		[SerializeReference]
		public DynamicVector3 StoreDestinationTo;
		public override void CreateBlittable(ref EDBTaskGetNavLostInfo element, GraphDefinition graph)
		{
			// Existing masks are kept; a mask is built only when a target exists and no mask has
			// been set yet.
			if (element.TransitionSuccess.Target != null)
            {
				if (element.TransitionSuccess.Mask == null)
				{
					element.TransitionSuccess.Mask = BlittableMask.Create(element.TransitionSuccess.Target.TasksToEnable32, element.TransitionSuccess.Target.TasksToDisable32, element.TransitionSuccess.Target.VariablesToSet32);
				}
        	}
			if (element.TransitionFail.Target != null)
            {
				if (element.TransitionFail.Mask == null)
				{
					element.TransitionFail.Mask = BlittableMask.Create(element.TransitionFail.Target.TasksToEnable32, element.TransitionFail.Target.TasksToDisable32, element.TransitionFail.Target.VariablesToSet32);
				}
        	}
			if (element.SourceEntity.EntityHolderVariableDefinition!= null)
            {
				// The index used is the Min of the range returned for the named entity variable.
				element.SourceEntity.IndexInBuffer = FindMinMaxVarIdx(graph, element.SourceEntity.EntityHolderVariableDefinition.VariableName, VarType.Entity).Min;
        	}
			if (element.TargetEntity.EntityHolderVariableDefinition!= null)
            {
				element.TargetEntity.IndexInBuffer = FindMinMaxVarIdx(graph, element.TargetEntity.EntityHolderVariableDefinition.VariableName, VarType.Entity).Min;
        	}
			if (element.Ratio.FloatVar  != null)
            {
				element.Ratio.FloatVarIdx = FindMinMaxVarIdx(graph, element.Ratio.FloatVar.VariableName, VarType.Float).Min;
        	}
			// When no destination is set, element.StoreTo keeps whatever values it already held.
			if (StoreDestinationTo != null)
			{
				// The external blittable is kept only when the destination needs an external
				// variable; otherwise it is cleared to null.
				element.StoreTo.Blittable = StoreDestinationTo.NeedToGetExternalVariable() ? StoreDestinationTo.Blittable : null;
				StoreDestinationTo.FillBlittableStruct(graph, out element.StoreTo.Source, out element.StoreTo.VectorVarIdx);
			}
        }
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
        public override List<StaticString> GetEvents()
        {
            var events = new List<StaticString>();
            events.Add(ECGraph.OnWalkToInterruptedEvent);
            return events;
        }
    }
}
