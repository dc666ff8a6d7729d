using System;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// A per-cell map over the landscape grid: one value of T for each cell, width by height, with
    /// defaultID for cells that hold nothing.
    /// </summary>
    [Serializable]
    public class LandscapeCellMap<T>
    {
        public int width;

        public int height;

        public T defaultID;

        public T[] cells = Array.Empty<T>();

        private bool Contains(int x, int y) => x >= 0 && y >= 0 && x < width && y < height;

        public T Get(int x, int y) => Contains(x, y) ? cells[y * width + x] : defaultID;

        public void Set(int x, int y, T value)
        {
            if (Contains(x, y))
                cells[y * width + x] = value;
        }

        /// <summary>
        /// Copies the source map into this one with its origin at the given cell; cells that fall
        /// outside this map are clipped.
        /// </summary>
        public void PasteAreaClip(LandscapeCellMap<T> source, GridCoord startTargetCell)
        {
            for (int y = 0; y < source.height; y++)
                for (int x = 0; x < source.width; x++)
                    Set(startTargetCell.X + x, startTargetCell.Y + y, source.Get(x, y));
        }
    }
}
