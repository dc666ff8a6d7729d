
namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The graph a state runs as its own: its definition and the control of its root, whose
    /// child range covers the state's tasks in the control buffer.
    /// </summary>
    public class SpecificGraph
    {
        public GraphDefinition Definition;
        public EDBControlTask Blittable;

        public int AssetHash => Definition.AssetHash;
    }
}
