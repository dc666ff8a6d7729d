using BELLENO.Core.Grid;
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// The plot entity's component naming its plot; also the plot-wide constants: the kinds of
	/// plot and the slots around a slot.
	/// </summary>
	public struct FloorAreaPlot : IComponentData
	{
		public Entity plot;

		/// <summary> Kinds of plot, combined as flags to pick plots out of a list. </summary>
		[System.Flags]
		public enum Filter
		{
			None = 0,
			Common = 1 << 0
		}

		/// <summary>
		/// The four slots beside a slot: the offset to each, the direction it lies in, and its index.
		/// </summary>
		public static readonly (int2 Offset, GridDirection Direction, int Index)[] SurroundingIterator =
		{
			(new int2(0, 1), GridDirection.PosY, 0),
			(new int2(1, 0), GridDirection.PosX, 1),
			(new int2(0, -1), GridDirection.NegY, 2),
			(new int2(-1, 0), GridDirection.NegX, 3),
		};
	}
}
