namespace JALTETOR
{
    /// <summary>
    /// A child floor area (a room) on one layer of a plot in the level editor.
    /// </summary>
    public class LevelEditorPlotChildArea
    {
        public FloorAreaInstance FloorArea { get; }

        public LevelEditorPlotLayer PlotLayer { get; }

        public LevelEditorPlotChildArea(FloorAreaInstance floorArea, LevelEditorPlotLayer plotLayer)
        {
            FloorArea = floorArea;
            PlotLayer = plotLayer;
        }
    }
}
