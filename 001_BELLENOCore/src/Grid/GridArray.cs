/*
 * Stores a fixed-size two-dimensional grid of values, indexed either by x and y or by a GridCoord.
 * SetDimension allocates a new array and records its width and height. Bounds checks, bulk fill,
 * region iteration and enumeration all read those recorded sizes rather than the array itself.
 * Clone gives a grid whose array can be changed independently of the original's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Grid
{
    [Serializable]
    public class GridArray<T> : IEnumerable
    {
        [SerializeField]
        protected T[,] _data;

        /// <summary>
        /// CacheDimension caches the width and height, and only SetDimension refreshes them. If
        /// _data is replaced any other way, Width, Height, ValidIndex, SetAll and enumeration keep
        /// the old sizes.
        /// </summary>
        private int _cachedWidth;

        private int _cachedHeight;

        public int Width
        {
            get
            {
                return _cachedWidth;
            }
        }

        public int Height
        {
            get
            {
                return _cachedHeight;
            }
        }

        public int Length
        {
            get
            {
                // For example, a 3 by 4 grid gives 12.
                return _cachedWidth * _cachedHeight;
            }
        }

        public T[,] Data
        {
            get
            {
                return _data;
            }
        }

        /// <summary>
        /// There is no bounds check, so indices outside the array throw IndexOutOfRangeException;
        /// check with ValidIndex first when unsure.
        /// </summary>
        public T this[int x, int y]
        {
            get
            {
                return _data[x, y];
            }
            set
            {
                _data[x, y] = value;
            }
        }

        public T this[GridCoord coord]
        {
            get
            {
                return _data[coord.X, coord.Y];
            }
            set
            {
                _data[coord.X, coord.Y] = value;
            }
        }

        public void SetDimension(int width, int height)
        {
            // This replaces any previous contents, and every cell starts as default(T).
            _data = new T[width, height];
            CacheDimension();
        }

        private void CacheDimension()
        {
            _cachedWidth = _data != null ? _data.GetLength(0) : 0;
            _cachedHeight = _data != null ? _data.GetLength(1) : 0;
        }

        public void Clear()
        {
            // Resets every cell to default(T) and keeps the dimensions.
            if (_data != null)
                Array.Clear(_data, 0, _data.Length);
        }

        public void SetAll(T value)
        {
            for (int x = 0; x < _cachedWidth; x++)
                for (int y = 0; y < _cachedHeight; y++)
                    _data[x, y] = value;
        }

        public T GetData(int x, int y) => _data[x, y];

        public bool ValidIndex(int x, int y)
        {
            return x >= 0 && y >= 0 && x < _cachedWidth && y < _cachedHeight;
        }

        public bool ValidIndex(GridCoord coord)
        {
            return ValidIndex(coord.X, coord.Y);
        }

        /// <summary>
        /// Calls action for each cell of the bounds (both corners included) that lies in the grid.
        /// </summary>
        protected void IterateCoords(GridBounds bounds, Action<GridCoord> action)
        {
            // For example, bounds from (-1,0) to (1,0) on a 2 by 1 grid visit only (0,0) and
            // (1,0).
            for (int x = bounds.Min.X; x <= bounds.Max.X; x++)
                for (int y = bounds.Min.Y; y <= bounds.Max.Y; y++)
                    if (ValidIndex(x, y))
                        action(new GridCoord(x, y));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Cells come column by column, so a 2 by 2 grid yields (0,0), (0,1), (1,0), (1,1).
            for (int x = 0; x < _cachedWidth; x++)
                for (int y = 0; y < _cachedHeight; y++)
                    yield return _data[x, y];
        }

        public GridArray<T> Clone()
        {
            var clone = (GridArray<T>)MemberwiseClone();
            // MemberwiseClone has already copied the cached sizes. Array.Clone copies only the
            // array, so reference-type cell values stay shared between both grids.
            clone._data = _data != null ? (T[,])_data.Clone() : null;
            return clone;
        }
    }
}
