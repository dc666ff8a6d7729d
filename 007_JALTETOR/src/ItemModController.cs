using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The loaded player-made item mods, by their ItemModID.
/// </summary>
public static class ItemModController
{
	private static readonly Dictionary<long, ItemModConfig> _configs = new Dictionary<long, ItemModConfig>();

	public static void Register(ItemModConfig config) => _configs[config.ItemModID] = config;

	public static void Deregister(ItemModConfig config) => _configs.Remove(config.ItemModID);

	/// <summary>
	/// The config of the mod with that ID, or null for an item that is no mod (or one not loaded).
	/// </summary>
	public static ItemModConfig GetModConfig(long modData) => _configs.TryGetValue(modData, out ItemModConfig config) ? config : null;
}
