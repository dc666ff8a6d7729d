using BELLENO.Core.Grid;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000A25")]
public interface IAttributeMap
{
	// Properties
	[Il2CppDummyDll.TokenAttribute(Token = "0x1700057C")]
	int Width
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600285C")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700057D")]
	int Height
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600285D")]
		get;
	}

	/// <summary>
	/// Width by Height values, taken as starting at RootOffset.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x1700057E")]
	float[] Values
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600285E")]
		get;
	}

	[Il2CppDummyDll.TokenAttribute(Token = "0x1700057F")]
	global::BELLENO.Core.Grid.GridCoord RootOffset
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600285F")]
		get;
	}

	/// <summary>
	/// World units along one side of a map cell: a grid cell.
	/// </summary>
	public const float GRID_SIZE = GridCoord.CellSize;

	/// <summary>
	/// The map's cells in world grid coordinates: origin and min are both the cell at RootOffset.
	/// </summary>
	CellBounds GridBounds => new CellBounds
	{
		origin = new global::UnityEngine.Vector2Int(RootOffset.X, RootOffset.Y),
		min = new global::UnityEngine.Vector2Int(RootOffset.X, RootOffset.Y),
	};

	/// <summary>
	/// Values are stored row by row: index = y * Width + x, in cells from RootOffset.
	/// </summary>
	float ReadValueFromIndex(int index) => Values[index];

	/// <summary>
	/// Writes the cell at a world grid coordinate; a coordinate off the map is ignored.
	/// </summary>
	void WriteValueToGridCoord(GridCoord coord, float value)
	{
		int x = coord.X - RootOffset.X;
		int y = coord.Y - RootOffset.Y;
		if (x >= 0 && y >= 0 && x < Width && y < Height)
			Values[y * Width + x] = value;
	}

	void WriteValueToWorldPoint(global::UnityEngine.Vector3 worldPoint, float value)
	{
		WriteValueToGridCoord(new GridCoord((int)System.Math.Floor(worldPoint.x / GRID_SIZE), (int)System.Math.Floor(worldPoint.z / GRID_SIZE)), value);
	}

	public struct CellBounds
	{
		public global::UnityEngine.Vector2Int origin;
		public global::UnityEngine.Vector2Int min;
	}

}
