using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// One slot a plot item takes: the item's key and the slot's index on the plot grid.
	/// </summary>
	public class PlotItemLocation
	{
		public struct ItemKey
		{
			public int GameItemKey;
		}

		public ItemKey Item;

		public int2 SlotIndex;
	}
}
