using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// One overlay object of the level editor's plot view: a game object drawn with one material,
    /// for the plot outline, one tile subset, or the subtraction tiles.
    /// </summary>
    public class TileTypeMeshObject
    {
        public GameObject GameObj { get; private set; }
        public Material Material { get; private set; }
        public EPlotLayer PlotLayer { get; private set; }
        public float Size { get; private set; }
        public float OffsetY { get; private set; }
        public TileBoundsSubsetData Tiles { get; private set; }
        public PlotOverlayDisplayMode DisplayMode { get; private set; }
        public bool SubtractionValid { get; private set; }

        private readonly LevelEditorPlotVisualOverlayConfig _config;
        private readonly bool _isSubtraction;

        /// <summary>
        /// Private: use the Create methods below. The game object is made here and raised by
        /// offsetY.
        /// </summary>
        private TileTypeMeshObject(string name, LevelEditorPlotVisualOverlayConfig config, EPlotLayer plotLayer, float size, float offsetY,
            TileBoundsSubsetData tiles, Material material, bool isSubtraction)
        {
            _config = config;
            _isSubtraction = isSubtraction;
            GameObj = new GameObject(name);
            PlotLayer = plotLayer;
            Size = size;
            OffsetY = offsetY;
            Tiles = tiles;
            Material = material;
            GameObj.transform.localPosition = new Vector3(0f, offsetY, 0f);
        }

        /// <summary>
        /// Outline objects carry no tiles. Elsewhere in this class, a null Tiles is what marks an
        /// outline.
        /// </summary>
        public static TileTypeMeshObject CreatePlotOutlineMeshObject(LevelEditorPlotVisualOverlayConfig config, FloorAreaPlotInstance plot,
            EPlotLayer plotLayer, float size, float offsetY, Material material) =>
            new TileTypeMeshObject("Plot Outline", config, plotLayer, size, offsetY, null, material, false);

        public static TileTypeMeshObject CreateTilesMeshObject(LevelEditorPlotVisualOverlayConfig config, FloorAreaPlotInstance plot,
            EPlotLayer plotLayer, float size, float offsetY, TileBoundsSubsetData tiles)
        {
            // The first tile's type names the object and picks the material for the whole subset.
            // An empty subset uses Default.
            EPlotTileType type = tiles.PlotTiles.Count > 0 ? tiles.PlotTiles[0].PlotTileType : EPlotTileType.Default;
            return new TileTypeMeshObject($"Plot Tiles {type}", config, plotLayer, size, offsetY, tiles, config.GetMaterialForPlotTileType(type), false);
        }

        public static TileTypeMeshObject CreateSubtractTilesMeshObject(LevelEditorPlotVisualOverlayConfig config, FloorAreaPlotInstance plot,
            EPlotLayer plotLayer, float size, float offsetY, TileBoundsSubsetData tiles) =>
            new TileTypeMeshObject("Plot Subtraction Tiles", config, plotLayer, size, offsetY, tiles, config.MaterialPlotEditingTileSubtraction, true);

        public static void UpdatePlotOutlineMeshObjectLayer(TileTypeMeshObject meshObject, FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            meshObject.PlotLayer = plotLayer;
            // Only outlines, which have no tiles, take the layer's outline material; tile objects
            // keep their own.
            if (meshObject.Tiles == null && meshObject._config != null)
                meshObject.Material = meshObject._config.GetMaterialForPlotOutlineLayer(plotLayer);
        }

        /// <summary>
        /// Stores the size only; the game object is left as it is.
        /// </summary>
        public static void UpdateForSize(TileTypeMeshObject meshObject, float size) => meshObject.Size = size;

        public static void UpdateContainerVisibility(GameObject container, bool visible)
        {
            if (container != null)
                container.SetActive(visible);
        }

        /// <summary>
        /// A null mesh object is ignored.
        /// </summary>
        public static void UpdateOutlineMeshObjectVisibility(TileTypeMeshObject meshObject, bool visible) => meshObject?.UpdateVisibility(visible);

        public static void UpdateTileMeshObjectVisibility(TileTypeMeshObject meshObject, bool visible) => meshObject?.UpdateVisibility(visible);

        public void UpdateVisibility(bool visible) => GameObj?.SetActive(visible);

        public void UpdateMaterial(Material material) => Material = material;

        public void UpdateDisplayMode(PlotOverlayDisplayMode displayMode)
        {
            DisplayMode = displayMode;
            // Subtraction objects keep their own material. Only non-empty tile subsets switch
            // material by display mode, keyed on the first tile's type.
            if (Tiles != null && !_isSubtraction && _config != null && Tiles.PlotTiles.Count > 0)
                Material = _config.GetMaterialForPlotTileTypeAndDisplayMode(Tiles.PlotTiles[0].PlotTileType, displayMode);
        }

        /// <summary> Subtraction tiles show the invalid material while the subtraction would be invalid. </summary>
        public void UpdateForSubtractionVisual(bool subtractionValid)
        {
            SubtractionValid = subtractionValid;
            if (_config != null)
                Material = subtractionValid ? _config.MaterialPlotEditingTileSubtraction : _config.MaterialPlotEditingTileInvalid;
        }

        /// <summary>
        /// Unity defers the destroy to the end of the frame. GameObj is cleared at once, so later
        /// visibility updates do nothing.
        /// </summary>
        public void Destroy()
        {
            if (GameObj != null)
                Object.Destroy(GameObj);
            GameObj = null;
        }
    }
}
