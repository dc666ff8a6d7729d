using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Grid
{
    /// <summary>
    /// Only non-generic IEnumerable is implemented, but foreach binds to the public GetEnumerator
    /// and yields T directly. LINQ methods need Cast&lt;T&gt;() first.
    /// </summary>
    [Serializable]
    public class GridArray<T> : IEnumerable
    {
        [SerializeField]
        protected T[,] _data;

        private int _cachedWidth;

        private int _cachedHeight;

        public int Width
        {
            get
            {
                return 0;
            }
        }

        public int Height
        {
            get
            {
                return 0;
            }
        }

        public int Length
        {
            get
            {
                return 0;
            }
        }

        public T[,] Data
        {
            get
            {
                return null;
            }
        }

        public T this[int x, int y]
        {
            get
            {
                return default(T);
            }
            set
            {
            }
        }

        public T this[GridCoord coord]
        {
            get
            {
                return default(T);
            }
            set
            {
            }
        }

        public void SetDimension(int width, int height)
        {
        }

        private void CacheDimension()
        {
        }

        public void Clear()
        {
        }

        public void SetAll(T value)
        {
        }

        public bool ValidIndex(int x, int y)
        {
            return default(bool);
        }

        public bool ValidIndex(GridCoord coord)
        {
            return default(bool);
        }

        /// <summary>
        /// The explicit implementation forwards to the typed enumerator, so non-generic callers get
        /// the same sequence as foreach.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return null;
        }

        public GridArray<T> Clone()
        {
            return null;
        }
    }
}
