using Unity.Entities;


namespace BELLENO.Core.GOOSE
{
public partial struct ECGraph : IComponentData
{
    public Entity               NodeEntity; // The entity of the graph node, might be shared with task
    public int                  ActiveStateIndex;

    /// <summary>
    /// Transition, its priority flag and CheckpointStateID mirror same-named fields in
    /// GraphSaveData.
    /// </summary>
    public TransitionBlittable  Transition;
    public bool                 IsTransitionHighPriority;

    public int                  StateCount;
    public int                  CheckpointStateID;

    public TransitionBlittable  TransitionOnStateSuccess;

    public TransitionBlittable  TransitionOnStateFail;

    // The graph's definition, the mount index of each state (by state index) and the mounts,
    // the command buffer its state changes write through, its event queue and its domain.
    public GraphDefinition      Definition;
    public System.Collections.Generic.List<int> Mounts;
    public System.Collections.Generic.List<MountBlittable> MountDefinitions;
    public EntityCommandBuffer  commandBuffer;
    public ECEventQueue         EventQueue;
    public GraphDomain          MDomain;

    // Id of the managed graph behind this component (see GOOSE.ManagedGraph) and the number of
    // transition updates it has been through.
    public int                  Uid;
    public int                  TimeStep;

    // Whether the graph runs, and where its tasks start in the control buffer.
    public bool                 IsActive;
    public int                  TaskOffset;
}
}
