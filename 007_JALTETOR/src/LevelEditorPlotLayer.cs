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

        public bool HasPlotItem(GameItemInstance item, out PlotItem plotItem, bool bIncludeChildAreas)
        {
            bool found = HasPlotItem(item, out LevelEditorPlotItem levelEditorPlotItem);
            plotItem = levelEditorPlotItem;
            if (!found && bIncludeChildAreas)
            {
                foreach (LevelEditorPlotChildArea childArea in _childAreas)
                {
                    if (childArea.FloorArea != null && childArea.FloorArea.ItemInstances.Contains(item))
                    {
                        plotItem = new LevelEditorPlotItem(item, this);
                        return true;
                    }
                }
            }
            return found;
        }

        private int _layerIndicatorCount;

        private bool _valid = true;

        /// <summary>
        /// False once Validate found an invalid item on the layer.
        /// </summary>
        public bool IsValid => _valid;

        /// <summary>
        /// One landscape indicator is shown per item on the layer.
        /// </summary>
        public void UpdateLandscapeIndicators() => _layerIndicatorCount = _plotItems.Count;

        /// <summary>
        /// Removes the layer's indicators and gives how many there were.
        /// </summary>
        public int RemoveAllLayerIndicators()
        {
            int count = _layerIndicatorCount;
            _layerIndicatorCount = 0;
            return count;
        }

        /// <summary>
        /// The layer's visuals are parented to the plot, so they move with it.
        /// </summary>
        public void OnPlotMoved()
        {
        }

        /// <summary>
        /// Ground cover shows while the layer holds items or child areas.
        /// </summary>
        public void RefreshGroundCoverVisibility() => SetGroundCoverVisibility(_plotItems.Count > 0 || _childAreas.Count > 0);

        /// <summary>
        /// Ground cover of a layer whose plot is not built yet is hidden.
        /// </summary>
        public void ModifyPlotLayer() => SetGroundCoverVisibility(FloorAreaInstance == null || FloorAreaInstance.PlotState == EPlotState.Built);

        private Landscape GetLandscape()
        {
            return FloorAreaInstance is FloorAreaPlotInstance plot && PlotLayerType >= EPlotLayer.Base && PlotLayerType < EPlotLayer.NumLayers ? plot.LandscapeConfigs[(int)PlotLayerType]?.Landscape : null;
        }

        /// <summary>
        /// True when the layer's landscape has at least the given terrain or object value at the cell.
        /// </summary>
        public bool HasLandscapeDataForCell(int x, int y, int minTerrainValue, int minObjectValue)
        {
            Landscape landscape = GetLandscape();
            return landscape != null && (landscape.terrainMap.Get(x, y) >= minTerrainValue || landscape.objectMap.Get(x, y) >= minObjectValue);
        }

        /// <summary>
        /// The layer blocks navigation when its plot is not navigable.
        /// </summary>
        public bool DoesLayerBlockNavigation() => FloorAreaInstance is FloorAreaPlotInstance plot && plot.NoNavigation;

        public void ResetValidStatus() => _valid = true;

        /// <summary>
        /// Destroyed items on the layer are invalid: they are added to invalidItems.
        /// </summary>
        public void Validate(List<GameItemInstance> invalidItems)
        {
            foreach (LevelEditorPlotItem plotItem in _plotItems)
            {
                if (!plotItem.Item)
                {
                    _valid = false;
                    invalidItems?.Add(plotItem.Item);
                }
            }
        }

        /// <summary>
        /// Adds an activation entry for each item of the layer that has none in the list yet.
        /// </summary>
        public void FindPlotActivationItems(List<GameLevelEditor.PlotActivationItem> plotActivationItems)
        {
            foreach (LevelEditorPlotItem plotItem in _plotItems)
            {
                if (!plotActivationItems.Exists(a => a != null && a.Item == plotItem.Item))
                    plotActivationItems.Add(new GameLevelEditor.PlotActivationItem { Item = plotItem.Item });
            }
        }

        /// <summary>
        /// The region of the landscape maps a plot layer covers: from the origin, the plot's size
        /// clipped to the landscape, and per map that region clipped to the map's size.
        /// </summary>
        public static void GetPlotLayerLandscapeBounds(int plotTileW, int plotTileH, int landscapeW, int landscapeH, int terrainMapW, int terrainMapH, int objectMapW, int objectMapH, int attributeMapW, int attributeMapH, int randomMapW, int randomMapH,
            out int layerIndex, out int columnStart, out int rowStart, out int width, out int height, out int endColumn, out int endRow,
            out int terrainMapWidth, out int terrainMapHeight, out int objectMapWidth, out int objectMapHeight, out int attributeMapWidth, out int attributeMapHeight, out int randomMapWidth, out int randomMapHeight)
        {
            layerIndex = 0;
            columnStart = 0;
            rowStart = 0;
            width = Mathf.Clamp(plotTileW, 0, landscapeW);
            height = Mathf.Clamp(plotTileH, 0, landscapeH);
            endColumn = columnStart + width - 1;
            endRow = rowStart + height - 1;
            terrainMapWidth = Mathf.Min(width, terrainMapW);
            terrainMapHeight = Mathf.Min(height, terrainMapH);
            objectMapWidth = Mathf.Min(width, objectMapW);
            objectMapHeight = Mathf.Min(height, objectMapH);
            attributeMapWidth = Mathf.Min(width, attributeMapW);
            attributeMapHeight = Mathf.Min(height, attributeMapH);
            randomMapWidth = Mathf.Min(width, randomMapW);
            randomMapHeight = Mathf.Min(height, randomMapH);
        }

        /// <summary>
        /// The landscape maps must cover the plot: false, with a description, when one is smaller.
        /// </summary>
        public bool ValidateLandscapeData(int plotTileW, int plotTileH, int landscapeW, int landscapeH, int terrainMapW, int terrainMapH, int objectMapW, int objectMapH, int attributeMapW, int attributeMapH, int randomMapW, int randomMapH, out string invalidDescription)
        {
            invalidDescription = string.Empty;
            GetPlotLayerLandscapeBounds(plotTileW, plotTileH, landscapeW, landscapeH, terrainMapW, terrainMapH, objectMapW, objectMapH, attributeMapW, attributeMapH, randomMapW, randomMapH,
                out _, out _, out _, out int width, out int height, out _, out _,
                out int terrainWidth, out int terrainHeight, out int objectWidth, out int objectHeight, out int attributeWidth, out int attributeHeight, out int randomWidth, out int randomHeight);
            if (terrainWidth < width || terrainHeight < height || objectWidth < width || objectHeight < height || attributeWidth < width || attributeHeight < height || randomWidth < width || randomHeight < height)
            {
                invalidDescription = PlotLayerType + " landscape maps are smaller than the plot (" + width + "x" + height + ").";
                return false;
            }
            return true;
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
