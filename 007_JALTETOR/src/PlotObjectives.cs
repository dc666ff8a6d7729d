using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The objectives that a plot holds.
    /// </summary>
    public class PlotObjectives
    {
        public List<Objective> Items = new List<Objective>();

        /// <summary> How many of the plot's objectives are set. </summary>
        public int ValidCount(bool includePending, bool unbuilt) => Items.FindAll(objective => objective != null).Count;
    }
}
