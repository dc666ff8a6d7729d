/*
 * Serializable definition for EDBTaskIgnoreLate holding a boolean Value; CreateBlittable leaves
 * the passed element as it is, and ValidateDataInternal performs no checks.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskIgnoreLate : TaskDefinition<EDBTaskIgnoreLate>
{
    public bool Value;

    public override void CreateBlittable(ref EDBTaskIgnoreLate element, GraphDefinition graph)
    {
    }

    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
