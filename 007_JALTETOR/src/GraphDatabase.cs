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

        private static GraphDefinition _missing;

        /// <summary>
        /// The graph with the given ID, by reference into the list; a reference to null when none
        /// has that ID.
        /// </summary>
        public ref GraphDefinition GetGraphReference(int id)
        {
            System.Span<GraphDefinition> graphs = System.Runtime.InteropServices.CollectionsMarshal.AsSpan(Graphs);
            for (int i = 0; i < graphs.Length; i++)
            {
                if (graphs[i] != null && graphs[i].ID == id)
                    return ref graphs[i];
            }
            _missing = null;
            return ref _missing;
        }

        /// <summary>
        /// The graph named after the action type, with its blackboard and the entity it runs on.
        /// </summary>
        public bool GetGraphFromActionType(ActionType type, out ECGraphComponent graphComponent)
        {
            string name = type.ToString();
            foreach (GraphDefinition graph in Graphs)
            {
                if (graph != null && graph.Name == name)
                {
                    graphComponent = new ECGraphComponent { blackboard = graph.VariableTree, actionEntity = graph.MainGraphEntity };
                    return true;
                }
            }
            graphComponent = default;
            return false;
        }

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
