using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The behaviour graph a character's entity runs.
    /// </summary>
    public struct LogicGraphData : IComponentData
    {
        public GraphDefinition graph;

        public LogicGraphData(GraphDefinition graph)
        {
            this.graph = graph;
        }
    }
}
