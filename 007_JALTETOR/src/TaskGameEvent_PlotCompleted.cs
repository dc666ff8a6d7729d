/*
 * Authoring-side definition of the plot-completed task, with EDBTaskGameEvent_PlotCompleted as its
 * Data. It adds a Room check after the base validation.
 */
using BELLENO.Core.GOOSE;

namespace JALTETOR;

[System.Serializable]
public class TaskGameEvent_PlotCompleted : TaskGameEvent_Base<EDBTaskGameEvent_PlotCompleted>
{
    protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
    {
        // The base checks run first, so their messages come before the Room message.
        base.ValidateDataInternal(context, state, withRuntimeLog);

        // A Room of 0 passes, while -1 raises an Error-level validation that names the task.
        if (Data.Room < 0)
        {
            RaiseValidation($"{Name}: Room must be greater or equal 0", context, state, withRuntimeLog, BELLENO.Core.Logging.LogLevel.Error);
        }
    }
}
