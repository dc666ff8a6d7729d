using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Fills a character's graph variables from a behaviour graph.
    /// </summary>
    public static class LogicVariablePartGraphExtensions
    {
        /// <summary> Adds one entry per variable of the graph, so the graph starts from its own defaults. </summary>
        public static void Apply(this GraphDefinition graph, DynamicBuffer<LogicVariablePart> vars)
        {
            if (graph.Variables == null)
                return;
            foreach (IGraphVar variable in graph.Variables)
                vars.Add(new LogicVariablePart { NameHash = GraphVar.GenerateNameHash(variable) });
        }
    }
}
