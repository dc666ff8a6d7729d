/*
 * Authoring definition for a task that adds or removes room modifiers on a target location;
 * validation checks only that the target is set.
 */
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
		/// Serialized by reference, so the field can hold a subclass instance.
		/// </summary>
		[SerializeReference]
		public DynamicEntity_Location Target;

		public override void CreateBlittable(ref EDBTaskModifyRoomModifiers element, GraphDefinition graph)
		{
		}

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
		{
			RaiseValidationIfEmpty(Target, nameof(Target), context, state, withRuntimeLog);
		}
	}
}
