using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The items a character carries, by item id.
	/// </summary>
	public struct ECInventory : IComponentData
	{
		public List<int> ItemIds;

		/// <summary> Whether the character carries the item, whatever funded it. </summary>
		public bool HasItem(int itemId, ECFunding.Source source) => ItemIds != null && ItemIds.Contains(itemId);
	}
}
