using System;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[Serializable]
	public class TaskModifyRoomModifiersDefinition : TaskDefinition<EDBTaskModifyRoomModifiers>
	{
		public enum EOperation
		{
			Add,
			Remove
		}

		public EOperation Operation;

		public RoomModifiersList[] Modifiers;

		/// <summary>
		/// SerializeReference keeps the concrete location subtype when Target is serialized.
		/// </summary>
		[SerializeReference]
		public DynamicEntity_Location Target;

		public override void CreateBlittable(ref EDBTaskModifyRoomModifiers element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
			// The Target check is deferred in a lambda, so it runs only when the error check is
			// evaluated against this state.
			context.AddErrorCheck(Target, () => context.StateEntityValid(state, null, "Target", null, "Target"));
		}
	}
}
