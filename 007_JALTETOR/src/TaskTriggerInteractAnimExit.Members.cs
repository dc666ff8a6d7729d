using Unity.Entities;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public partial class TaskTriggerInteractAnimExitDefinition
{
    /// <summary>
    /// The parts of the event an interact anim raises when it reaches a phase:
    /// "AnimExit" + "InteractAnim" + "Phase" + the phase.
    /// </summary>
    private const string EventPrefixAnimExit = "AnimExit";
    private const string InteractAnimEvent = "InteractAnim";
    private const string EventSuffixPhase = "Phase";
}

public partial class ESExecuteTaskTriggerInteractAnimExit
{
    /// <summary>
    /// The control of the task at the index; an empty control when there is none.
    /// </summary>
    private static EDBControlTask FindControlTask(in ECGraph graph, in DynamicBuffer<EDBControlTask> taskControls, int taskIdx)
    {
        return taskIdx >= 0 && taskIdx < taskControls.Length ? taskControls[taskIdx] : default;
    }

    /// <summary>
    /// Keeps the phase the anim has reached; once it is the phase the task waits for, the task
    /// completes and takes its success transition.
    /// </summary>
    private static void Tick(Entity graphEntity, in ECGraph graph, ref EDBTaskTriggerInteractAnimExit task, ref EDBControlTask control, ref TransitionBlittable transition)
    {
        task.LastPhase = task.CurrentPhase;
        if (task.SuccessWhen < 0 || task.CurrentPhase != task.SuccessWhen)
            return;
        transition = task.TransitionOnSuccess;
        control.SetState(TaskState.Completed);
    }
}
