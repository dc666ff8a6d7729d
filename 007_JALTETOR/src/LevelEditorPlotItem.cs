namespace JALTETOR
{
    /// <summary>
    /// A game item placed on one layer of a plot in the level editor.
    /// </summary>
    public class LevelEditorPlotItem : PlotItem
    {
        /// <summary>
        /// False once validation found the item cannot stay on its layer.
        /// </summary>
        public bool IsValid { get; private set; } = true;

        public void SetItemValid(bool valid) => IsValid = valid;

        public GameItemInstance Item { get; }

        public LevelEditorPlotLayer PlotLayer { get; }

        public LevelEditorPlotItem(GameItemInstance item, LevelEditorPlotLayer plotLayer)
        {
            Item = item;
            PlotLayer = plotLayer;
        }
    }
}
