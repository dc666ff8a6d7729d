/*
 * Describes a rectangle of grid cells whose Min and Max corners are both inside it. The rectangle
 * can be shifted by an offset, merged with another rectangle, or grown to take in a cell.
 */
using UnityEngine;

namespace BELLENO.Core.Grid {
    [System.Serializable]
    public struct GridBounds {
        public GridCoord Min, Max;

        public GridBounds(int minX, int minY, int maxX, int maxY) {
            Min = new GridCoord(minX, minY);
            Max = new GridCoord(maxX, maxY);
        }

        /// <summary>
        /// Integer division rounds toward zero, so Min (0, 0) and Max (3, 3) give a centre of (1,
        /// 1).
        /// </summary>
        public GridCoord Center => new GridCoord((Min.X + Max.X) / 2, (Min.Y + Max.Y) / 2);
        /// <summary>
        /// This is Max minus Min, not the cell count: bounds (0, 0) to (3, 3) hold 4 cells per
        /// side, but Size is (3, 3).
        /// </summary>
        public GridCoord Size => new GridCoord(Max.X - Min.X, Max.Y - Min.Y);

        public bool IsInBounds(GridCoord coord) {
            return coord.X >= Min.X && coord.X <= Max.X && coord.Y >= Min.Y && coord.Y <= Max.Y;
        }

        public static GridBounds operator +(GridBounds lhs, GridCoord rhs) {
            return new GridBounds {
                Min = lhs.Min + rhs,
                Max = lhs.Max + rhs,
            };
        }
        
        public static GridBounds operator -(GridBounds lhs, GridCoord rhs) {
            return new GridBounds {
                Min = lhs.Min - rhs,
                Max = lhs.Max - rhs,
            };
        }

        /// <summary>
        /// Gives the union, meaning the smallest bounds holding both, taken axis by axis.
        /// </summary>
        public static GridBounds operator |(GridBounds lhs, GridBounds rhs) {
            return new GridBounds {
                Min = new GridCoord {
                    X = Mathf.Min(lhs.Min.X, rhs.Min.X), Y = Mathf.Min(lhs.Min.Y, rhs.Min.Y),
                },
                Max = new GridCoord {
                    X = Mathf.Max(lhs.Max.X, rhs.Max.X), Y = Mathf.Max(lhs.Max.Y, rhs.Max.Y),
                },
            };
        }
        
        public static bool IsInBounds(GridCoord coord, GridBounds bounds) {
            return bounds.IsInBounds(coord);
        }

        /// <summary>
        /// Grows only the side the cell lies past, and the else-if relies on Min not being above
        /// Max. For example, Min (0, 0), Max (2, 2) and cell (5, -1) give Max.X 5 and Min.Y -1.
        /// </summary>
        public void Encapsulate(GridCoord coord) {
            if (Min.X > coord.X) {
                Min.X = coord.X;
            } else if (Max.X < coord.X) {
                Max.X = coord.X;
            }
            
            if (Min.Y > coord.Y) {
                Min.Y = coord.Y;
            } else if (Max.Y < coord.Y) {
                Max.Y = coord.Y;
            }
        }

        public override string ToString() {
            return Min + " -> " + Max;
        }

        private string DebuggerDisplay => ToString();
    }
}
