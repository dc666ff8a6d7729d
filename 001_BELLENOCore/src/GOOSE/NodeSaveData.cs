/*
 * Holds one node's ID, its parent's ID and saved graph data.
 */
namespace BELLENO.Core.GOOSE
{
    public struct NodeSaveData
    {
        public int ID;
        public int ParentID;

        public GraphSaveData Graph;
    }
}
