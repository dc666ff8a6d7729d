using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// A behaviour graph of the graph database, as handed to the characters that run it.
    /// </summary>
    public class GraphInstance
    {
        public GraphDefinition Definition;

        public GraphInstance(GraphDefinition definition)
        {
            Definition = definition;
        }
    }
}
