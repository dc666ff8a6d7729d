using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A graph node as searches see it: its operation, the locator it holds and the node that owns it.
    /// </summary>
    public struct NodeDef
    {
        public NodeOperation Operation;
        public Entity Locator;
        public Entity Owner;
    }
}
