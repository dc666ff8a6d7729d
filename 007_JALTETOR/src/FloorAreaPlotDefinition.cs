namespace JALTETOR
{
    /// <summary>
    /// The floor area definition of a plot (the level editor drags plots out with one).
    /// </summary>
    public class FloorAreaPlotDefinition : FloorAreaDefinition
    {
        /// <summary> The kinds this plot is, for filtering. </summary>
        public FloorAreaPlot.Filter Filter;
    }
}
