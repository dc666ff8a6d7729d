using System.Collections.Generic;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// A plot as the level editor shows it: whether it is selected, draws its overlays, and which
    /// of its terrain and indicator layers are shown.
    /// </summary>
    public class GenericPlot
    {
        private readonly HashSet<GenericPlotCollection.ePlotLayerTerrain> _hiddenTerrainLayers = new HashSet<GenericPlotCollection.ePlotLayerTerrain>();
        private readonly HashSet<GenericPlotCollection.ePlotLayerIndicator> _hiddenIndicatorLayers = new HashSet<GenericPlotCollection.ePlotLayerIndicator>();

        public string Name;

        public string DisplayName;

        public bool IsSelected;

        public bool RenderPlotOverlays = true;

        public bool ShowLayer(GenericPlotCollection.ePlotLayerTerrain layer) => !_hiddenTerrainLayers.Contains(layer);

        public void ShowLayer(GenericPlotCollection.ePlotLayerTerrain layer, bool show)
        {
            if (show)
                _hiddenTerrainLayers.Remove(layer);
            else
                _hiddenTerrainLayers.Add(layer);
        }

        public bool ShowLayer(GenericPlotCollection.ePlotLayerIndicator layer) => !_hiddenIndicatorLayers.Contains(layer);

        public void ShowLayer(GenericPlotCollection.ePlotLayerIndicator layer, bool show)
        {
            if (show)
                _hiddenIndicatorLayers.Remove(layer);
            else
                _hiddenIndicatorLayers.Add(layer);
        }

        public bool IsNameOrDisplayNameEqual(string name) => name != null && (name == Name || name == DisplayName);

        /// <summary>
        /// The plot's name in quotes, which the settings file stores plots under.
        /// </summary>
        public override string ToString() => "Plot '" + Name + "'";
    }
}
