using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The running game's item catalogue, as relationship meetups look items up by index.
/// </summary>
public static class GameplaySystem
{
	public static readonly GameState Game = new GameState();

	public class GameState
	{
		public readonly GameConfig Config = new GameConfig();
	}

	public class GameConfig
	{
		public readonly ItemCollection ItemsCollection = new ItemCollection();
	}

	public class ItemCollection
	{
		public readonly Dictionary<int, GameItemInstance> Items = new Dictionary<int, GameItemInstance>();

		public GameItemInstance GetItem(int index) => Items.TryGetValue(index, out var item) ? item : null;
	}
}
