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
