namespace JALTETOR
{
	/// <summary>
	/// The player's inventory: the crafting material some campus events are paid with.
	/// </summary>
	public class GameInventoryManager
	{
		public static GameInventoryManager Instance { get; } = new GameInventoryManager();

		public int CraftingMaterialCount { get; set; }

		public int GetCurrentCraftingMaterialCount() => CraftingMaterialCount;
	}
}
