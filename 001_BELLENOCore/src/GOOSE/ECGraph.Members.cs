using System.Collections.Generic;
using Unity.Collections;
using Unity.Entities;


namespace BELLENO.Core.GOOSE
{
// Members of the graph component that the game's task systems read and write.
public partial struct ECGraph
{
    // The range [Begin, End) of the current state's tasks in the control buffer.
    public struct TaskRange
    {
        public int Begin;
        public int End;
    }

    // The pending transition of each running task, by the task's place in CurrentTaskControlIndex.
    public struct RuntimeLists
    {
        public List<TransitionBlittable> CList1;
    }

    public TaskRange            StateTasksBuffer;
    public RuntimeLists         Runtime;

    // The blackboard this graph reads when a task does not search its own, and where this
    // graph's blackboards start among the lookups.
    public Entity               BlackboardEntity;
    public int                  BlackboardRefIndex;

    public Entity               StateMachineEntity;
    public int                  CurrentID;
    public JALTETOR.TaskExecutionState CurrentState;
    public int[]                CurrentTaskControlIndex;
    public int                  DeltaTicks;
    public float                PositionNormalized;
    public float                elapsed;
    public int                  isPaused;
    public bool                 stickToDummy;
    public bool                 IsError;
    public DynamicBuffer<EDBFloat> floatVars;
    public List<Entity>         Nodes;
    public NativeList<TransitionBlittable> Transitions;
    public Unity.Entities.World World;

    // Locators the graph's search tasks still wait on.
    public List<Entity>         PendingLocators;

    /// <summary>
    /// Finds the graph on entity: false when the entity carries no graph component.
    /// </summary>
    public static bool TryGetGraph(EntityManager entityManager, Entity entity, out Entity graphEntity, out ECGraph graph)
    {
        graphEntity = Entity.Null;
        graph = default;
        if (entity == Entity.Null || !entityManager.HasComponent<ECGraph>(entity))
            return false;
        graphEntity = entity;
        graph = entityManager.GetComponentData<ECGraph>(entity);
        return true;
    }

    // Runtime entities of the graph by definition UID (see EDBControlTask.EntityIndex).
    public Dictionary<int, Entity> RuntimeDataLookup;
}
}
