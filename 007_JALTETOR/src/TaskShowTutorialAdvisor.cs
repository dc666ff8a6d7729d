/*
 * Serializable definition typed to EDBTaskShowTutorialAdvisor that holds a tutorial message
 * reference. Validation receives the graph, the state and a runtime-log flag.
 */
using System;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class TaskShowTutorialAdvisor : TaskDefinition<EDBTaskShowTutorialAdvisor>
	{
		public TutorialMessageDefinition AdvisorMessage;

		public override void CreateBlittable(ref EDBTaskShowTutorialAdvisor element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
