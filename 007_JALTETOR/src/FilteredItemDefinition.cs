using System.Collections.Generic;
using BELLENO.Core.Addressables;

namespace JALTETOR
{
	/// <summary>
	/// An item name narrowed to the placed items whose definition ends with it; its icon is the
	/// HUD sprite of that name.
	/// </summary>
	public class FilteredItemDefinition
	{
		private readonly string _itemName;

		public List<GameItemInstance> MatchingItems { get; } = new List<GameItemInstance>();

		public FilteredItemDefinition(string itemName, List<GameItemInstance> items)
		{
			_itemName = itemName;
			foreach (GameItemInstance item in items)
				if (item.Definition != null && item.Definition.Name != null && item.Definition.Name.EndsWith(itemName))
					MatchingItems.Add(item);
		}

		public string GetItemName() => _itemName;

		public SpriteAsyncOperationHandle HudImageAsync => SpriteManager.LoadSpriteAsync(_itemName + "#HUD");
	}
}
