namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A node found by a search, with the entity it stands for.
    /// </summary>
    public readonly struct NodeEntity
    {
        public NodeEntity(Node node) => Node = node;

        public Node Node { get; }

        public Unity.Entities.Entity Entity => Node?.Entity ?? default;
    }
}
