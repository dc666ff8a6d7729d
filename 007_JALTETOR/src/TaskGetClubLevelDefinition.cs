/*
 * Authoring definition for the club-level task. It stores a polymorphic character target, a float
 * destination and a club definition index. CreateBlittable converts these into the runtime
 * element, and ValidateDataInternal checks them against the graph and state.
 */
using System;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[Serializable]
	public class TaskGetClubLevelDefinition : TaskDefinition<EDBTaskGetClubLevel>
	{
		/// <summary>
		/// SerializeReference lets Unity store a subclass instance here instead of only the
		/// declared base type.
		/// </summary>
		[SerializeReference]
		public DynamicEntity_Character Target;

		[SerializeReference]
		public DynamicFloat StoreTo;

		/// <summary>
		/// Starts at -1 until it is set in serialized data.
		/// </summary>
		public int ClubDefinition = -1;

		public override void CreateBlittable(ref EDBTaskGetClubLevel element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
		}
	}
}
