using System.Collections.Generic;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// The plots of the level editor, the selected one, and the brush drawn over it.
    /// </summary>
    public class GenericPlotCollection
    {
        public enum ePlotLayerTerrain
        {
            Base,
            UnBuilt,
            Built,
            BuiltUp,
        }

        public enum ePlotLayerIndicator
        {
            Indicator,
        }

        /// <summary>
        /// Draws the brush over a plot; hidden while no brush is in use.
        /// </summary>
        public class PlotBrushRenderer
        {
            public bool IsShown { get; private set; }

            public void ShowPlot(bool show)
            {
                IsShown = show;
            }
        }

        private static GenericPlotCollection _instance;

        public static GenericPlotCollection Instance => _instance ??= new GenericPlotCollection();

        private readonly List<GenericPlot> _plots = new List<GenericPlot>();

        public ReadOnlyPlotCollection Plots => new ReadOnlyPlotCollection(_plots);

        public GenericPlot SelectedPlot { get; set; }

        public PlotBrushRenderer BrushRenderer { get; } = new PlotBrushRenderer();
    }
}
