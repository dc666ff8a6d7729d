/*
 * Serializable authoring definition paired with the EDBTaskHideAdvisor element; it has no
 * settings, and CreateBlittable receives that element by ref.
 */
using System;
using MessagePack;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskHideAdvisor : TaskDefinition<EDBTaskHideAdvisor>
{
	public override void CreateBlittable(ref EDBTaskHideAdvisor element, GraphDefinition graph)
	{
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}
