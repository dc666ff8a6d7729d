/*
 * Authoring definition for the scoreboard reset task, holding a serialized room location. During
 * conversion it lets the base class fill the element's common fields, then resolves TargetRoom
 * into the element's entity reference.
 */
using UnityEngine;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using BELLENO.Core.Entities;
using BELLENO.Core;

namespace JALTETOR
{	
	[System.Serializable]
	public class TaskCheeseballScoreboardReset : TaskDefinition<EDBTaskCheeseballScoreboardReset>
	{
		//*************************************************************
		//* DATA
		//*************************************************************

		[SerializeReference]
		public DynamicEntity_Location TargetRoom;


		//*************************************************************
		//* Conversion
		//*************************************************************

		public override void CreateBlittable(ref EDBTaskCheeseballScoreboardReset element, GraphDefinition graph)
		{
			base.CreateBlittable(ref element, graph);

			GetEntityBlittable(ref element.TargetRoom, graph, TargetRoom);
		}

		/// <summary>
		/// This override performs no checks, so any TargetRoom setting passes validation.
		/// </summary>
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{

		}

	}
}
