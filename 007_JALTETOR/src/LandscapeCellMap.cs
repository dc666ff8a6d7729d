using System;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// A per-cell map over the landscape grid: one value of T for each cell, width by height from
    /// its anchor cell, with defaultID for cells that hold nothing.
    /// </summary>
    [Serializable]
    public class LandscapeCellMap<T>
    {
        public int width;

        public int height;

        public T defaultID;

        public T[] cells = Array.Empty<T>();

        /// <summary>
        /// The grid cell of the map's first cell.
        /// </summary>
        public GridCoord anchor;

        public LandscapeCellMap()
        {
        }

        /// <summary>
        /// An empty map covering the cells from min (inclusive) to max (exclusive).
        /// </summary>
        public LandscapeCellMap(GridCoord min, GridCoord max)
        {
            anchor = min;
            width = Math.Max(0, max.X - min.X);
            height = Math.Max(0, max.Y - min.Y);
            cells = new T[width * height];
        }

        private bool Contains(int x, int y) => x >= 0 && y >= 0 && x < width && y < height;

        public T Get(int x, int y) => Contains(x, y) ? cells[y * width + x] : defaultID;

        public void Set(int x, int y, T value)
        {
            if (Contains(x, y))
                cells[y * width + x] = value;
        }

        public T this[int x, int y]
        {
            get => Get(x, y);
            set => Set(x, y, value);
        }

        /// <summary>
        /// Moves the anchor by anchorDelta and resizes the map; each cell keeps the value of the
        /// grid cell it covers, and cells the map did not cover before get defaultID.
        /// </summary>
        public void ResetSizeAndAnchorUsingAnchorDelta(GridCoord anchorDelta, int newWidth, int newHeight)
        {
            var newCells = new T[Math.Max(0, newWidth) * Math.Max(0, newHeight)];
            for (int y = 0; y < newHeight; y++)
                for (int x = 0; x < newWidth; x++)
                    newCells[y * newWidth + x] = Get(x + anchorDelta.X, y + anchorDelta.Y);
            cells = newCells;
            width = Math.Max(0, newWidth);
            height = Math.Max(0, newHeight);
            anchor += anchorDelta;
        }
    }
}
