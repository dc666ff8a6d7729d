/*
 * Defines the integer grid coordinate, the cell-size constants, and conversions between
 * coordinates and world positions on the XZ plane. GridCoord carries value arithmetic, equality
 * and hashing, so it can key dictionaries. GridCoordUtils adds extension methods on directions,
 * coordinates, Vector3 and float3 that route through the static conversions of GridCoord, so they
 * share its default cell size.
 */
using System.Diagnostics;
using Unity.Mathematics;
using UnityEngine;

namespace BELLENO.Core.Grid {
    [System.Serializable]
    public struct GridCoord {
        public int X, Y;

        /// <summary>
        /// The four directions along the grid axes, numbered as GridDirection; None for no direction.
        /// </summary>
        public enum Direction {
            None = -1,
            PosY = 0,
            PosX = 1,
            NegY = 2,
            NegX = 3,
        }

        /// <summary>
        /// For the coordinate of a wall: the way the wall faces and the cell edge it stands on;
        /// None for a plain cell.
        /// </summary>
        public Direction direction;
        public Direction side;

        /// <summary>
        /// World units per cell edge. The derived constants follow from it, giving CellSizeInv 0.5
        /// and CellSizeHalf 1.
        /// </summary>
        public const float CellSize = 2;
        public const float CellSizeSq = CellSize * CellSize;
        public const float CellSizeInv = 1f / CellSize;
        public const float CellSizeHalf = CellSize / 2;
        public static Vector3 CellSizeVec = new Vector3(CellSize, CellSize, CellSize);
        public static Vector3 CellSizeVecHalf = new Vector3(CellSizeHalf, CellSizeHalf, CellSizeHalf);

        public static GridCoord operator +(GridCoord lhs, GridCoord rhs) {
            return new GridCoord() {
                X = lhs.X + rhs.X,
                Y = lhs.Y + rhs.Y,
            };
        }
        
        public static GridCoord operator -(GridCoord lhs, GridCoord rhs) {
            return new GridCoord() {
                X = lhs.X - rhs.X,
                Y = lhs.Y - rhs.Y,
            };
        }

        /// <summary>
        /// Divides each axis with truncation toward zero, so (-3, 5) / 2 gives (-1, 2). A divisor
        /// of 0 throws DivideByZeroException.
        /// </summary>
        public static GridCoord operator /(GridCoord lhs, int rhs) {
            return new GridCoord() {
                X = lhs.X / rhs,
                Y = lhs.Y / rhs,
            };
        }

        public static GridCoord operator *(GridCoord lhs, int rhs) {
            return new GridCoord() {
                X = lhs.X * rhs,
                Y = lhs.Y * rhs,
            };
        }

        /// <summary>
        /// Equality compares X and Y only; direction and side are ignored, so a wall coordinate
        /// equals the plain cell at the same place.
        /// </summary>
        public static bool operator ==(GridCoord lhs, GridCoord rhs) {
            return lhs.X == rhs.X && lhs.Y == rhs.Y;
        }

        public static bool operator !=(GridCoord lhs, GridCoord rhs) {
            return lhs.X != rhs.X || lhs.Y != rhs.Y;
        }
        
        public bool Equals(GridCoord other) {
            return X == other.X && Y == other.Y;
        }

        public override bool Equals(object obj) {
            return obj is GridCoord other && Equals(other);
        }

        /// <summary>
        /// Mixes X and Y so swapped pairs differ: (1, 2) gives 397 ^ 2 = 399, while (2, 1) gives
        /// 794 ^ 1 = 795. The unchecked block lets the multiply wrap instead of throwing.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                return (X * 397) ^ Y;
            }
        }
        
        public static readonly GridCoord zero = new GridCoord(0, 0);

        /// <summary>
        /// The cell at the lowest X and the lowest Y of the two: the corner where an area holding
        /// both starts.
        /// </summary>
        public static GridCoord CellMin(GridCoord a, GridCoord b) {
            return new GridCoord(System.Math.Min(a.X, b.X), System.Math.Min(a.Y, b.Y));
        }

        /// <summary>
        /// The cell at the highest X and the highest Y of the two: the far corner of an area
        /// holding both.
        /// </summary>
        public static GridCoord CellMax(GridCoord a, GridCoord b) {
            return new GridCoord(System.Math.Max(a.X, b.X), System.Math.Max(a.Y, b.Y));
        }

        public GridCoord(int x, int y) {
            X = x;
            Y = y;
        }

        /// <summary>
        /// Squared distance in whole cells, with no square root: (0, 0) to (3, 4) gives 25.
        /// </summary>
        public int DistanceSquared(GridCoord other) {
            int dx = X - other.X, dy = Y - other.Y;
            return dx * dx + dy * dy;
        }

        public override string ToString() {
            return "(" + X + ", " + Y + ")";
        }

        /// <summary>
        /// Divides X and Z by the cell size and truncates toward zero, dropping world height. With
        /// size 2, x = 3 gives 1, and both x = -1 and x = 1 give 0.
        /// </summary>
        public static GridCoord ToGridCoord(Vector3 position, float cellSize = CellSize) {
            return new GridCoord() {
                X = (int)(position.x / cellSize),
                Y = (int)(position.z / cellSize),
            };
        }

        /// <summary>
        /// Gives the cell's minimum corner at height 0, not its centre.
        /// </summary>
        public static Vector3 ToPosition(GridCoord coord, float cellSize = CellSize) {
            return new Vector3(coord.X * cellSize, 0, coord.Y * cellSize);
        }
        
        public static Vector3 ToPosition(int x, int y, float cellSize = CellSize) {
            return new Vector3(x * cellSize, 0, y * cellSize);
        }

#pragma warning disable CS0414
        private string DebuggerDisplay => "X = " + X + ", Y = " + Y;
#pragma warning restore CS0414
    }

    public static class GridCoordUtils {
        /// <summary>
        /// Only the X-axis directions count; None is not horizontal.
        /// </summary>
        public static bool HasHorizontalDirection(this GridCoord.Direction direction) {
            return direction == GridCoord.Direction.PosX || direction == GridCoord.Direction.NegX;
        }

        /// <summary>
        /// The one-cell step the direction points: PosY gives (0, 1), NegX gives (-1, 0), None gives (0, 0).
        /// </summary>
        public static GridCoord GetSign(this GridCoord.Direction direction) {
            switch (direction) {
                case GridCoord.Direction.PosY: return new GridCoord(0, 1);
                case GridCoord.Direction.PosX: return new GridCoord(1, 0);
                case GridCoord.Direction.NegY: return new GridCoord(0, -1);
                case GridCoord.Direction.NegX: return new GridCoord(-1, 0);
                default: return GridCoord.zero;
            }
        }

        public static Vector3 ToPosition(this GridCoord coord, float cellSize = GridCoord.CellSize) {
            return GridCoord.ToPosition(coord, cellSize);
        }
        
        /// <summary>
        /// Return the position of the nearest grid coordinate to this position (top-left corner of the grid coordinate).
        /// </summary>
        public static Vector3 ToNearestGridCoordPosition(this Vector3 position, float cellSize = GridCoord.CellSize) {
            // Truncates to a coordinate and back, so with size 2 the position (3, 7, 5) gives (2,
            // 0, 4).
            return GridCoord.ToGridCoord(position, cellSize).ToPosition(cellSize);
        }
        
        /// <summary>
        /// Snap to grid coordinate position
        /// </summary>
        public static Vector3 SnapToGridCoordPosition(this Vector3 position, float cellSize = GridCoord.CellSize, float snapDistance = GridCoord.CellSizeHalf) {
            // Snaps only when the corner is closer than snapDistance, comparing squared lengths
            // and counting height. With the defaults, (0.5, 0, 0.5) snaps to the origin, while
            // (1.5, 0, 1.5), about 2.1 away, stays where it is.
            return Vector3.SqrMagnitude(position.ToNearestGridCoordPosition(cellSize) - position) < snapDistance * snapDistance
                       ? position.ToNearestGridCoordPosition(cellSize)
                       : position;
        }
        
        public static GridCoord ToGridCoord(this Vector3 position, float cellSize = GridCoord.CellSize) {
            return GridCoord.ToGridCoord(position, cellSize);
        }
        
        public static GridCoord ToGridCoord(this float3 position, float cellSize = GridCoord.CellSize) {
            return GridCoord.ToGridCoord(position, cellSize);
        }

        public static Vector3 AlignToGridCoord(this Vector3 position, float cellSize = GridCoord.CellSize) {
            // Scales X and Z by the cell size and zeroes the height: (3, 5, 2) gives (6, 0, 4).
            return Vector3.Scale(position, new Vector3(cellSize, 0, cellSize));
        }
        
        
        public static Vector3 GetCenter(this GridCoord coord, float cellSize = GridCoord.CellSize) {
            // Adds half a cell on X and Z to the minimum corner, so (1, 2) gives (3, 0, 5) with
            // the default size.
            return coord.ToPosition(cellSize) + new Vector3(cellSize, 0, cellSize) * 0.5f;
        }
    }
}
