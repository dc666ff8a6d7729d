/*
 * Serializable authoring definition for a task that assigns personal goals, holding a count to
 * assign and a list of int definitions; CreateBlittable receives the matching
 * EDBTaskAssignPersonalGoal element by ref.
 */
using System;
using System.Collections.Generic;
using MessagePack;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskAssignPersonalGoal : TaskDefinition<EDBTaskAssignPersonalGoal>
{
	public int NumToAssign;

	public List<int> Definitions;

	public override void CreateBlittable(ref EDBTaskAssignPersonalGoal element, GraphDefinition graph)
	{
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}
