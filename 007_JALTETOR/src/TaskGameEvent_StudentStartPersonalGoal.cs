/*
 * Task class tied to EDBTaskGameEvent_StudentStartPersonalGoal through TaskGameEvent_Base's type
 * parameter, with a validation override.
 */
using System;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[Serializable]
public class TaskGameEvent_StudentStartPersonalGoal : TaskGameEvent_Base<EDBTaskGameEvent_StudentStartPersonalGoal>
{
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
    }
}
