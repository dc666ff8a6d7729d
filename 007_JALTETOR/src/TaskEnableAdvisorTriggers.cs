/*
 * Authoring definition for the enable-advisor-triggers task, holding a list of trigger
 * collections. Both overrides only call the TaskDefinition base for conversion and validation.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class TaskEnableAdvisorTriggers : TaskDefinition<EDBTaskEnableAdvisorTriggers>
	{
		/// <summary>
		/// Public field on a Serializable class, so Unity serialization saves it with the
		/// definition.
		/// </summary>
		public List<AdvisorTriggerCollection> Triggers;
		public override void CreateBlittable(ref EDBTaskEnableAdvisorTriggers element, GraphDefinition graph)
		{
			base.CreateBlittable(ref element, graph);
		}
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
			base.ValidateDataInternal(context, state, withRuntimeLog);
		}
	}
}
