namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The node an entity belongs to (null when it has none).
    /// </summary>
    public struct EntityNodeComponent
    {
        public Node Node;
    }
}
