using BELLENO.Core.Grid;

namespace JALTETOR
{
	/// <summary>
	/// A per-cell map holding one random int for each landscape cell, drawn from a seed mask so a
	/// map can be made again the same.
	/// </summary>
	public class LandscapeRandomMap : LandscapeCellMap<int>
	{
		public LandscapeRandomMap()
		{
		}

		/// <summary>
		/// A map covering the cells from min (inclusive) to max (exclusive), each cell holding a
		/// random value drawn from the mask.
		/// </summary>
		public LandscapeRandomMap(GridCoord min, GridCoord max, int mask) : base(min, max)
		{
			var random = new System.Random(mask);
			for (int i = 0; i < cells.Length; i++)
				cells[i] = random.Next();
		}

		/// <summary>
		/// A new seed mask for a random map.
		/// </summary>
		public static int CreateRandomMask()
		{
			return UnityEngine.Random.Range(0, int.MaxValue);
		}
	}
}
