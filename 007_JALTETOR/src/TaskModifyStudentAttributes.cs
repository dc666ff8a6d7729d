/*
 * Serializable task definition holding a count, an EAttribute and a float amount, tied to the
 * EDBTaskModifyStudentAttributes element type through its TaskDefinition base.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskModifyStudentAttributes : TaskDefinition<EDBTaskModifyStudentAttributes>
{
	public int NumToModify;

	public EAttribute Type;

	public float Value;

	public override void CreateBlittable(ref EDBTaskModifyStudentAttributes element, GraphDefinition graph)
	{
	}

	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}
