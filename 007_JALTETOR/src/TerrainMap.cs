using System;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary> The terrain type of each landscape cell. </summary>
    [Serializable]
    public class TerrainMap : LandscapeCellMap<int>
    {
        /// <summary> An empty map covering the cells from min (inclusive) to max (exclusive). </summary>
        public TerrainMap(GridCoord min, GridCoord max)
        {
            width = Math.Max(0, max.X - min.X);
            height = Math.Max(0, max.Y - min.Y);
            cells = new int[width * height];
        }
    }
}
