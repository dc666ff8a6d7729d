/*
 * Authoring definition for the average-academic-score task; CreateBlittable converts the
 * serialized DynamicFloat StoreTo into the element's blittable StoreTo through ActivityUtils,
 * passing the owning graph.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;
namespace JALTETOR
{
	[Serializable]
	public class TaskGetAverageAcademicScoreDefinition : TaskDefinition<EDBTaskGetAverageAcademicScore>
	{
		
		[SerializeReference]
		public DynamicFloat StoreTo;
		
		public override void CreateBlittable(ref EDBTaskGetAverageAcademicScore element, GraphDefinition graph)
		{
			ActivityUtils.BlittableHelpers.ProcessDynamicFloat(this.StoreTo, ref element.StoreTo, graph);
		}
		
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
