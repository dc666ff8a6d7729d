using System;

namespace JALTETOR
{
    /// <summary>
    /// A landscape's cell data over the whole level (MTiles.cLevelSizeInTilesX by Z), per cell
    /// [x][z]: cell attributes, landscape objects and terrain, and per plot layer the objects and
    /// terrain the level design set and the plot layer each object belongs to.
    /// </summary>
    public class LandscapeData
    {
        public class CellAttributeMap
        {
            public LandscapeCellAttributeMap.Attributes[][] Attributes = Jagged<LandscapeCellAttributeMap.Attributes>();
        }

        public CellAttributeMap _CellAttributeMap = new CellAttributeMap();

        public int[][] _LandscapeObjectMap = Jagged<int>();

        public int[][] _TerrainLayerMap = Jagged<int>();

        public int[][][] _PlotLayerOfLandscapeObject = PerPlotLayer();

        public int[][][] _LevelDesignSetLandscapeObjectMap = PerPlotLayer();

        public int[][][] _LevelDesignSetTerrainLayerMap = PerPlotLayer();

        private static T[][] Jagged<T>()
        {
            var columns = new T[MTiles.cLevelSizeInTilesX][];
            for (int x = 0; x < columns.Length; x++)
                columns[x] = new T[MTiles.cLevelSizeInTilesZ];
            return columns;
        }

        private static int[][][] PerPlotLayer()
        {
            var layers = new int[MTiles.cPlotLayerCount][][];
            for (int layer = 0; layer < layers.Length; layer++)
                layers[layer] = Jagged<int>();
            return layers;
        }

        /// <summary>
        /// Resets the cell attributes, objects and terrain to the record's layers 4, 5 and 6.
        /// </summary>
        public void RefreshTo30Floors30Objects(Record record)
        {
            LayerRecord[] layers = record?.LayerRecords?.Layers;
            if (layers == null)
                return;
            CopyLayer(layers.Length > 4 ? layers[4] : null, _CellAttributeMap.Attributes);
            CopyLayer(layers.Length > 5 ? layers[5] : null, _LandscapeObjectMap);
            CopyLayer(layers.Length > 6 ? layers[6] : null, _TerrainLayerMap);
        }

        private static void CopyLayer<T>(LayerRecord layer, T[][] target)
        {
            if (!(layer?.Values is T[,] values))
                return;
            for (int x = 0; x < target.Length; x++)
                for (int z = 0; z < target[x].Length; z++)
                    target[x][z] = x < values.GetLength(0) && z < values.GetLength(1) ? values[x, z] : default;
        }
    }
}
