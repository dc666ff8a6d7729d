using System.Collections.Generic;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// The behaviour graphs a level offers.
    /// </summary>
    public class GraphDatabase : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
        public List<GraphDefinition> Graphs = new List<GraphDefinition>();

        /// <summary> The graphs, looked up by their ID. </summary>
        public GraphDatabase Collection => this;

        public bool TryGetByKeyWithInstance(int key, out GraphInstance instance)
        {
            foreach (GraphDefinition graph in Graphs)
            {
                if (graph != null && graph.ID == key)
                {
                    instance = new GraphInstance(graph);
                    return true;
                }
            }
            instance = null;
            return false;
        }
    }
}
