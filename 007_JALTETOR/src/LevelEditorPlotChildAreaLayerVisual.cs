using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level editor's marker over a child floor area showing which plot layer it is on.
    /// </summary>
    public class LevelEditorPlotChildAreaLayerVisual : MonoBehaviour
    {
        private FloorAreaInstance _floorArea;

        public EPlotLayer PlotLayer { get; private set; } = EPlotLayer.None;

        public static LevelEditorPlotChildAreaLayerVisual Instantiate(FloorAreaInstance floorArea, EPlotLayer plotLayer)
        {
            var visual = new GameObject(nameof(LevelEditorPlotChildAreaLayerVisual)).AddComponent<LevelEditorPlotChildAreaLayerVisual>();
            visual._floorArea = floorArea;
            visual.PlotLayer = plotLayer;
            return visual;
        }

        public static void Destroy(LevelEditorPlotChildAreaLayerVisual visual)
        {
            if (visual != null)
                visual.Destroy();
        }

        /// <summary>
        /// Moves the visual to another layer; false when it was on that layer already.
        /// </summary>
        public bool UpdatePlotLayer(EPlotLayer plotLayer)
        {
            if (PlotLayer == plotLayer)
                return false;
            PlotLayer = plotLayer;
            return true;
        }

        private bool _hasLayerIndicators;

        /// <summary>
        /// The indicators show the layer the child area is on; they are kept up to date each frame.
        /// </summary>
        public bool HasLayerIndicators => _hasLayerIndicators;

        public void Update()
        {
            if (_hasLayerIndicators && PlotLayer == EPlotLayer.None)
                _hasLayerIndicators = false;
        }

        public void AddLayerChildAreaIndicators()
        {
            _hasLayerIndicators = PlotLayer != EPlotLayer.None;
        }

        /// <summary>
        /// Removes the indicators; true when there were any.
        /// </summary>
        public bool RemoveAllLayerIndicators()
        {
            bool hadIndicators = _hasLayerIndicators;
            _hasLayerIndicators = false;
            return hadIndicators;
        }

        public void OnPlotMoved()
        {
        }

        public void Destroy()
        {
            _floorArea = null;
            Object.Destroy(gameObject);
        }
    }
}
