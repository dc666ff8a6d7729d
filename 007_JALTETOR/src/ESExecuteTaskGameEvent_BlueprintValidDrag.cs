/*
 * Runs the blueprint valid-drag task on the shared base, with the buffer element and its
 * definition class as type arguments. RegisterEvents subscribes to BlueprintValidDragEnd, and
 * UnregisterEvents removes the same handler.
 */
using Unity.Entities;
using JALTETOR.BuildEvents.Build.Room;
using BELLENO.Core;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

public class ESExecuteTaskGameEvent_BlueprintValidDrag : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_BlueprintValidDrag,
    TaskGameEvent_BlueprintValidDrag>
{
    /// <summary>
    /// One flag for the whole system instance, not one per task entity; the drag-end handler sets
    /// it.
    /// </summary>
    private bool _eventHit;

    private void Start(ref EDBTaskGameEvent_BlueprintValidDrag task, ref EDBControlTask control)
    {
        // A task already marked as triggered completes at once.
        if (task.Triggered)
        {
            control.RunState(TaskRunState.Completed);
            return;
        }
    }
    protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_BlueprintValidDrag task,
        ref EDBControlTask control, ref TransitionBlittable transition)
    {
    }

    protected override void RegisterEvents(GameEvents gameEvents)
    {
        gameEvents.AddListener<JALTETOR.BuildEvents.Build.Room.BlueprintValidDragEnd>(this.OnValidDragEnd);
    }

    protected override void UnregisterEvents(GameEvents gameEvents)
    {
        // Removal works because it passes the same method on the same instance as the AddListener
        // call.
        gameEvents.RemoveListener<JALTETOR.BuildEvents.Build.Room.BlueprintValidDragEnd>(this.OnValidDragEnd);
    }

    private void OnValidDragEnd(JALTETOR.BuildEvents.Build.Room.BlueprintValidDragEnd e)
    {
        _eventHit = true;
    }
}
