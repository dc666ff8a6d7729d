/*
 * Serializable definition tying EDBTaskHideEntity to TaskDefinition, whose validation only
 * delegates to the base and adds no checks.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskHideEntityDefinition : TaskDefinition<EDBTaskHideEntity>
{
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
        base.ValidateDataInternal(context, state, withRuntimeLog);
    }
}
