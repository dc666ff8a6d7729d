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

    // Where each blackboard's component is found on its entity, by blackboard index.
    public NativeList<BlackboardLookup> BlackboardLookups;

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

    // Reads the components of the graph's world for its nodes.
    public ECGraphRef ECRef => new ECGraphRef(World);

    // Search definitions of the graph's nodes, by node entity.
    public Dictionary<Entity, NodeDef> NodeDefs;

    /// <summary>
    /// The node's search definition; default (no operation, no locator, no owner) when the graph holds none.
    /// </summary>
    public NodeDef GetNodeDef(Entity node) => NodeDefs != null && NodeDefs.TryGetValue(node, out var def) ? def : default;

    /// <summary>
    /// How many of the graph's pending locators the node owns.
    /// </summary>
    public int PendingLocatorsCount(Entity node)
    {
        int count = 0;
        if (PendingLocators != null)
            foreach (var locator in PendingLocators)
                if (GetNodeDef(locator).Owner == node)
                    count++;
        return count;
    }

    /// <summary>
    /// What a task hands back to TraverseControl: the transition it chose (Null for none).
    /// </summary>
    public sealed class TraverseState
    {
        public TransitionBlittable Verb;
    }

    // The task gets copies of its control and data: what it hands back goes through the state.
    public delegate void TraverseCallback<T>(int index, EDBControlTask control, TraverseState state, T task);

    /// <summary>
    /// Starts each of the graph's tasks that is still pending: the task runs once, is closed, and
    /// the transition it chose becomes its own and the graph's pending one. A task that throws is
    /// logged with the task name and graph owner, and aborted.
    /// </summary>
    public void TraverseControl<T>(ref DynamicBuffer<EDBControlTask> taskControls, DynamicBuffer<T> tasks, string taskName,
                                   TraverseCallback<T> start, System.Func<string> ownerName) where T : struct
    {
        var state = new TraverseState();
        for (int i = 0; i < tasks.Length && i < taskControls.Length; i++)
        {
            EDBControlTask control = taskControls[i];
            if (!control.IsIdle)
                continue;
            state.Verb = TransitionBlittable.Null;
            control.Writable = true;
            try
            {
                start(i, control, state, tasks[i]);
                control.Status = TaskStatus.Success;
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError($"{taskName} of {ownerName?.Invoke()} failed: {e.Message}");
                control.Abort();
            }
            if (!state.Verb.Equals(TransitionBlittable.Null))
            {
                control.Transition = state.Verb;
                Transition = state.Verb;
            }
            taskControls[i] = control;
        }
    }

    /// <summary>
    /// After the graph's tasks have ticked: the transition of its first completed task that holds
    /// one becomes the graph's pending transition and is recorded among the graph's triggered
    /// ones. A disabled graph takes none.
    /// </summary>
    public void UpdateTransitions(Entity graphEntity, BufferFromEntity<EDBControlTask> controls,
                                  BufferFromEntity<EDBOutTransitionTrigger> triggers, ComponentDataFromEntity<ECGraphDisabled> disabled)
    {
        if (disabled.HasComponent(graphEntity) || !controls.HasComponent(graphEntity))
            return;
        DynamicBuffer<EDBControlTask> taskControls = controls[graphEntity];
        for (int i = 0; i < taskControls.Length; i++)
        {
            EDBControlTask control = taskControls[i];
            if (!control.IsCompleted || control.Transition.IsInvalid)
                continue;
            Transition = control.Transition;
            if (triggers.HasComponent(graphEntity))
                triggers[graphEntity].Add(new EDBOutTransitionTrigger { Transition = control.Transition });
            return;
        }
    }

    /// <summary>
    /// Index in the control buffer of the given task's control.
    /// </summary>
    public int GetIdx<T>(in T task) where T : struct, ITaskComponent => task.IdxInGraph;

    /// <summary>
    /// The root node of the managed graph behind this component (see GOOSE.ManagedGraph).
    /// </summary>
    public Node Node => (GOOSE.ManagedGraph.get(Uid) as Graph)?.Node;

    /// <summary>
    /// Whether the graph is paused, for the node (or receiver) about to be handed a group.
    /// </summary>
    public void TryGetForPause(Node node, bool forReceiver, out bool paused) => paused = node != null && isPaused != 0;
    public void TryGetForPause(EntityBlittable receiver, bool forReceiver, out bool paused) => TryGetForPause(receiver.Value, forReceiver, out paused);

    /// <summary>
    /// The lock a paused graph holds on what it creates (this graph's id); null when not paused.
    /// </summary>
    public object Lock(bool paused) => paused ? (object)Uid : null;

    /// <summary>
    /// The activity entity of the scene portal the graph runs in.
    /// </summary>
    public Entity ActiveScenePortalActivity;

    /// <summary>
    /// The activity behind the given activity entity; null when it has none.
    /// </summary>
    public JALTETOR.ActivityInstance GetContainingActivity(Entity activityEntity)
    {
        return BELLENO.Core.Entities.ManagedEntityDirectory.TryGetReference(activityEntity, out JALTETOR.ActivityInstance activity) ? activity : null;
    }

    /// <summary>
    /// The outermost activity that holds the given one (itself when none does).
    /// </summary>
    public JALTETOR.ActivityInstance GetAbsoluteSubgraphActivity(JALTETOR.ActivityInstance activity)
    {
        JALTETOR.ActivityInstance outermost = activity;
        for (Node node = activity?.Parent; node != null; node = node.Parent)
            if (node is JALTETOR.ActivityInstance outer)
                outermost = outer;
        return outermost;
    }

    /// <summary>
    /// The first other activity under the same parent as the given one that passes the filter;
    /// ActivityInstance.Invalid when there is none.
    /// </summary>
    public JALTETOR.ActivityInstance TryFindSiblingSubgraphMatching(JALTETOR.ActivityInstance activity, TargetFilterOptions filter)
    {
        Node parent = activity?.Parent;
        if (parent != null)
            for (int i = 0; i < parent.Children.Count; i++)
                if (parent.Children[i] is JALTETOR.ActivityInstance sibling && sibling != activity && filter.Matches(sibling))
                    return sibling;
        return JALTETOR.ActivityInstance.Invalid;
    }

    /// <summary>
    /// Whether the activity passes the filter.
    /// </summary>
    public bool CheckComponentFilterInGraph(JALTETOR.ActivitiesToCheckIterator activities, TargetFilterOptions filter, JALTETOR.ActivityInstance activity, JALTETOR.CFECanEnterRoom canEnterRoom)
    {
        return activity != null && filter.Matches(activity);
    }
}
}
