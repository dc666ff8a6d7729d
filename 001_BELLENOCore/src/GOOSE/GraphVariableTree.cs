using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The tree a graph's variables are grouped in; LastOr is its last OR group.
    /// </summary>
    [Serializable]
    public class GraphVariableTree
    {
        public GraphOrGroup LastOr = new GraphOrGroup();
    }
}
