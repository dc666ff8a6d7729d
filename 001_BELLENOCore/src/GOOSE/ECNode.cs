namespace BELLENO.Core.GOOSE
{
using Unity.Entities;

public struct ECNode : IComponentData
{
    /// <summary>
    /// Points back to the graph entity; ECGraph.NodeEntity points the other way.
    /// </summary>
    public Entity               GraphEntity;

    /// <summary>
    /// The entity the node stands for (its room, item or character).
    /// </summary>
    public Entity               Element;
}
}
