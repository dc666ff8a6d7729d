using System;

namespace JALTETOR
{
    /// <summary>
    /// The landscape of one plot layer: its cell attribute, random and object maps, and whether it
    /// changed since the last save.
    /// </summary>
    public class Landscape
    {
        public EPlotLayer PlotLayer = EPlotLayer.None;

        public LandscapeCellAttributeMap cellAttributeMap = new LandscapeCellAttributeMap();

        public LandscapeRandomMap randomMap = new LandscapeRandomMap();

        public LandscapeObjectMap objectMap = new LandscapeObjectMap();

        public TerrainMap terrainMap = new TerrainMap(default, default);

        public bool _NeedsToSave;

        public BrushStamper commonBrushStamper = new BrushStamper();

        private LandscapeData _landscapeData;

        /// <summary>
        /// The landscape's cell data over the whole level, made on first use.
        /// </summary>
        public LandscapeData _LandscapeData => _landscapeData ??= new LandscapeData();

        /// <summary>
        /// The landscape's maps as a record (see LayerRecords for the layer order).
        /// </summary>
        /// <summary>
        /// The terrain and the area of it this landscape was copied from; null and empty until a
        /// copy is made.
        /// </summary>
        public UnityEngine.Terrain SourceTerrain { get; private set; }

        public UnityEngine.Bounds SourceBounds { get; private set; }

        /// <summary>
        /// Copies the part of the scene's terrain within the bounds into this landscape.
        /// </summary>
        public void InitCopyDataFromScene(UnityEngine.Terrain terrain, UnityEngine.Bounds bounds)
        {
            SourceTerrain = terrain;
            SourceBounds = bounds;
            _NeedsToSave = true;
        }

                public Record GetLandscapeRecord(bool includeRandomMap)
        {
            var layers = new LayerRecord[7];
            layers[(int)ERecordIndice.Terrain] = new LayerRecord { Values = ToArray(terrainMap) };
            layers[(int)ERecordIndice.MidFloorsAndObjects] = new LayerRecord { Values = ToArray(objectMap) };
            layers[(int)ERecordIndice.Object] = new LayerRecord { Values = ToArray(objectMap) };
            layers[3] = new LayerRecord { Values = includeRandomMap ? ToArray(randomMap) : new int[0, 0] };
            layers[4] = new LayerRecord { Values = ToArray(cellAttributeMap) };
            layers[5] = new LayerRecord { Values = ToArray(objectMap) };
            layers[6] = new LayerRecord { Values = ToArray(terrainMap) };
            return new Record { LayerRecords = new LayerRecords { NumLayers = layers.Length, Layers = layers } };
        }

        private static T[,] ToArray<T>(LandscapeCellMap<T> map)
        {
            var cellValues = new T[map.width, map.height];
            for (int x = 0; x < map.width; x++)
                for (int y = 0; y < map.height; y++)
                    cellValues[x, y] = map.Get(x, y);
            return cellValues;
        }

        /// <summary>
        /// Stamps brushes onto the landscape's maps from its anchor cell.
        /// </summary>
        public class BrushStamper
        {
            public BELLENO.Core.Grid.GridCoord anchor;

            public void ResetAnchor(BELLENO.Core.Grid.GridCoord anchorDelta)
            {
                anchor += anchorDelta;
            }
        }

        /// <summary>
        /// Clears the landscape objects painted on the cells, optionally marking the landscape for
        /// saving.
        /// </summary>
        public void RemoveLandscapeObjectsFromTileData(bool markNeedsToSave)
        {
            Array.Clear(objectMap.cells, 0, objectMap.cells.Length);
            if (markNeedsToSave)
                _NeedsToSave = true;
        }
    }
}
