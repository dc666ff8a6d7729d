using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// One layer of a plot in the level editor: the items and child areas placed on it, and its
    /// ground cover.
    /// </summary>
    public class LevelEditorPlotLayer
    {
        private readonly List<LevelEditorPlotItem> _plotItems = new List<LevelEditorPlotItem>();

        private readonly List<LevelEditorPlotChildArea> _childAreas = new List<LevelEditorPlotChildArea>();

        private GameObject _groundCover;

        public EPlotLayer PlotLayerType { get; private set; }

        public EPlotLayer PlotLayerIndex => PlotLayerType;

        public FloorAreaInstance FloorAreaInstance { get; set; }

        public List<GameItemInstance> Items
        {
            get
            {
                var items = new List<GameItemInstance>(_plotItems.Count);
                foreach (LevelEditorPlotItem plotItem in _plotItems)
                    items.Add(plotItem.Item);
                return items;
            }
        }

        public List<FloorAreaInstance> ChildSubFloorAreas
        {
            get
            {
                var areas = new List<FloorAreaInstance>(_childAreas.Count);
                foreach (LevelEditorPlotChildArea childArea in _childAreas)
                    areas.Add(childArea.FloorArea);
                return areas;
            }
        }

        public static LevelEditorPlotLayer Instantiate(EPlotLayer plotLayer, GameObject groundCoverPrefab, GameObject parent)
        {
            var layer = new LevelEditorPlotLayer { PlotLayerType = plotLayer };
            if (groundCoverPrefab != null)
                layer._groundCover = Object.Instantiate(groundCoverPrefab, parent != null ? parent.transform : null);
            return layer;
        }

        public void AddPlotItem(LevelEditorPlotItem plotItem) => _plotItems.Add(plotItem);

        public void RemovePlotItem(GameItemInstance item) => _plotItems.RemoveAll(p => p.Item == item);

        public bool HasPlotItem(GameItemInstance item, out LevelEditorPlotItem plotItem)
        {
            plotItem = _plotItems.Find(p => p.Item == item);
            return plotItem != null;
        }

        public void AddChildArea(LevelEditorPlotChildArea childArea) => _childAreas.Add(childArea);

        public void RemoveChildArea(FloorAreaInstance floorArea) => _childAreas.RemoveAll(c => c.FloorArea == floorArea);

        public bool HasChildArea(FloorAreaInstance floorArea, out LevelEditorPlotChildArea childArea)
        {
            childArea = _childAreas.Find(c => c.FloorArea == floorArea);
            return childArea != null;
        }

        public bool IsGroundCoverVisible() => _groundCover != null && _groundCover.activeSelf;

        public void SetGroundCoverVisibility(bool visible)
        {
            if (_groundCover != null)
                _groundCover.SetActive(visible);
        }

        public void Destroy()
        {
            if (_groundCover != null)
                Object.Destroy(_groundCover);
            _groundCover = null;
            _plotItems.Clear();
            _childAreas.Clear();
        }
    }
}
