using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// One slot of the items a room needs: how many, and the item names any of which fill it.
	/// </summary>
	public class RequiredItemEntry
	{
		public int _quantity = 1;

		public List<string> _itemNames = new List<string>();
	}
}
