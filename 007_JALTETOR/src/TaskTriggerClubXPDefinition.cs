/*
 * Authoring-side definition that ties the ClubXP task to its buffer element; its validation does
 * nothing.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	[Serializable]
	public class TaskTriggerClubXPDefinition : TaskDefinition<EDBTaskTriggerClubXP>
	{
		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) { }

	}
}
