namespace JALTETOR
{
    /// <summary>
    /// A game item placed on one layer of a plot in the level editor.
    /// </summary>
    public class LevelEditorPlotItem
    {
        public GameItemInstance Item { get; }

        public LevelEditorPlotLayer PlotLayer { get; }

        public LevelEditorPlotItem(GameItemInstance item, LevelEditorPlotLayer plotLayer)
        {
            Item = item;
            PlotLayer = plotLayer;
        }
    }
}
