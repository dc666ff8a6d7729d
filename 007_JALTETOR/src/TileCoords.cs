using BELLENO.Core.Grid;
using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// A tile of a floor area's grid, with the four steps to its neighbours.
	/// </summary>
	public struct TileCoords
	{
		public int x;

		public int y;

		public TileCoords(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// A one-tile step to a neighbour.
		/// </summary>
		public struct Direction
		{
			public readonly int dx;

			public readonly int dy;

			public Direction(int dx, int dy)
			{
				this.dx = dx;
				this.dy = dy;
			}

			public static explicit operator float2(Direction direction) => new float2(direction.dx, direction.dy);
		}

		public static readonly Direction[] AllDirections = { new Direction(0, 1), new Direction(1, 0), new Direction(0, -1), new Direction(-1, 0) };

		public static TileCoords operator +(TileCoords coords, Direction direction) => new TileCoords(coords.x + direction.dx, coords.y + direction.dy);

		public static explicit operator float2(TileCoords coords) => new float2(coords.x, coords.y);

		public static implicit operator GridCoord(TileCoords coords) => new GridCoord(coords.x, coords.y);
	}
}
