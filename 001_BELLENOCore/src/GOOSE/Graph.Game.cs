using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// What a running graph knows of the game: the level it runs in and the items its tasks name.
    /// </summary>
    public partial class Graph
    {
        /// <summary>
        /// The level the graph runs in; Invalid while none is (as in the editor).
        /// </summary>
        public JALTETOR.Level Level { get; set; } = JALTETOR.Level.Invalid;

        /// <summary>
        /// The world the graph was loaded into.
        /// </summary>
        public Unity.Entities.World LoadWorld => Definition?.LoadWorld;

        /// <summary>
        /// The item definitions the graph's tasks name, each with the entries its tasks added.
        /// </summary>
        public readonly Dictionary<JALTETOR.GameItemDefinition, List<JALTETOR.GameItemDefinition>> ItemDefinitions = new Dictionary<JALTETOR.GameItemDefinition, List<JALTETOR.GameItemDefinition>>();
    }
}
