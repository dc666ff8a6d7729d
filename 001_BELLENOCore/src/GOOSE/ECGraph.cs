using Unity.Entities;


namespace BELLENO.Core.GOOSE
{
public struct ECGraph : IComponentData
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
}
}
