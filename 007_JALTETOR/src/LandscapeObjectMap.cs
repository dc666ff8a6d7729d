using System;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// The landscape objects painted on the cells: each cell holds the index of its brush in
    /// brushes (0, the first brush, for none).
    /// </summary>
    [Serializable]
    public class LandscapeObjectMap : LandscapeCellMap<int>
    {
        public LandscapeObjectBrush[] brushes = { new LandscapeObjectBrush() };

        public LandscapeObjectMap()
        {
        }

        /// <summary>
        /// An empty map covering the cells from min (inclusive) to max (exclusive).
        /// </summary>
        public LandscapeObjectMap(GridCoord min, GridCoord max) : base(min, max)
        {
        }
    }
}
