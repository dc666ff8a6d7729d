using System.Collections.Generic;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Graphs whose transitions are set up in code rather than read from a definition asset.
    /// </summary>
    public class GraphMonoPredefined
    {
        /// <summary>
        /// A predefined graph: PopulateTransitionList fills its transitions each update.
        /// </summary>
        public class Graph
        {
            public readonly List<TransitionBlittable> Transitions = new List<TransitionBlittable>();

            public virtual void PopulateTransitionList()
            {
            }
        }
    }
}
