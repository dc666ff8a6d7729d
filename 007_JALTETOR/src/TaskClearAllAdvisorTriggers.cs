/*
 * Authoring definition for the clear-all-advisor-triggers task, which fills the blittable
 * EDBTaskClearAllAdvisorTriggers element used at runtime. Both overrides only call the
 * TaskDefinition base, so conversion and validation follow the base rules.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Clears all Advisor triggers for this entity
	/// </summary>
	[Serializable]
	public class TaskClearAllAdvisorTriggers : TaskDefinition<EDBTaskClearAllAdvisorTriggers>
	{
		/// <inheritdoc />
		public override void CreateBlittable(ref EDBTaskClearAllAdvisorTriggers element, GraphDefinition graph)
		{
			// The class declares no fields, so the base call does all of the conversion.
			base.CreateBlittable(ref element, graph);
		}

		/// <inheritdoc />
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
			// Checks against the graph and state come only from the base.
			base.ValidateDataInternal(context, state, withRuntimeLog);
		}
	}
}
