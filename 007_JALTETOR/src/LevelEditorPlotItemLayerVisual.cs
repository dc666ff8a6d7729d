using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level editor's marker over a game item showing which plot layer the item is on (also
    /// used as the group selection highlight).
    /// </summary>
    public class LevelEditorPlotItemLayerVisual : MonoBehaviour
    {
        private GameItemInstance _item;

        private ManagedEntity _entity;

        private string _label;

        private bool _selected;

        public EPlotLayer PlotLayer { get; private set; } = EPlotLayer.None;

        public static LevelEditorPlotItemLayerVisual Instantiate(GameItemInstance item, EPlotLayer plotLayer)
        {
            var visual = new GameObject(nameof(LevelEditorPlotItemLayerVisual)).AddComponent<LevelEditorPlotItemLayerVisual>();
            visual._item = item;
            visual._entity = item;
            visual.PlotLayer = plotLayer;
            return visual;
        }

        public static void Destroy(LevelEditorPlotItemLayerVisual visual)
        {
            if (visual != null)
                visual.Destroy();
        }

        public void Initialise(ManagedEntity entity, string label)
        {
            _entity = entity;
            _label = label;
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

        public void SetSelected(bool selected) => _selected = selected;

        public void OnPlotMoved()
        {
        }

        private bool _hasLayerIndicators;

        /// <summary>
        /// The indicators show the layer the item is on; they are kept up to date each frame.
        /// </summary>
        public bool HasLayerIndicators => _hasLayerIndicators;

        public void Update()
        {
            if (_hasLayerIndicators && PlotLayer == EPlotLayer.None)
                _hasLayerIndicators = false;
        }

        public void AddLayerItemIndicators()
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

        public void Destroy()
        {
            Object.Destroy(gameObject);
        }

        public void OnDestroy()
        {
            _item = null;
            _entity = null;
        }
    }
}
