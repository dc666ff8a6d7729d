using System.Collections.Generic;
using BELLENO.Core.Grid;

namespace JALTETOR.GameLevelEditor
{
    /// <summary> One group of a plot's tiles that share a tile type, drawn as one overlay mesh. </summary>
    public class TileBoundsSubsetData
    {
        public struct PlotTile
        {
            public GridCoord Coord;
            public EPlotTileType PlotTileType;
        }

        public List<PlotTile> PlotTiles { get; } = new List<PlotTile>();

        /// <summary> Size of the plot the subset's tiles lie in, in tiles. </summary>
        public int TilePlotSizeX { get; set; }
        public int TilePlotSizeY { get; set; }

        /// <summary> True when the tile coordinates are whole grid cells, so corners can share vertices. </summary>
        public bool IntegerCoordinates { get; set; } = true;
    }

    /// <summary> Splits a plot's tiles into subsets by tile type. </summary>
    public class TileBoundsSubsetDataList
    {
        public List<TileBoundsSubsetData> TileSubsets { get; } = new List<TileBoundsSubsetData>();

        /// <summary>
        /// Builds one subset per tile type from the plot's record tiles; the plot record only holds
        /// which tiles belong to the plot, so those are of the default type.
        /// </summary>
        public void CreateTileSubsets(FloorAreaPlotInstance plot, bool includeSubtraction)
        {
            TileSubsets.Clear();
            var tiles = plot?.GetPlotRecordTiles();
            if (tiles == null)
                return;
            var subset = new TileBoundsSubsetData { TilePlotSizeX = tiles.Width, TilePlotSizeY = tiles.Height };
            for (int x = 0; x < tiles.Width; x++)
                for (int y = 0; y < tiles.Height; y++)
                    if (tiles[x, y])
                        subset.PlotTiles.Add(new TileBoundsSubsetData.PlotTile { Coord = new GridCoord(x, y), PlotTileType = EPlotTileType.Default });
            TileSubsets.Add(subset);
        }
    }
}
