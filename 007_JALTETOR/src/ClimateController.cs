using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Keeps the items that take part in the climate zones.
/// </summary>
public static class ClimateController
{
	private static readonly HashSet<GameItemInstance> _zoneItems = new HashSet<GameItemInstance>();

	public static void AddGameItemToZones(GameItemInstance item) => _zoneItems.Add(item);

	public static void RemoveGameItemFromZones(GameItemInstance item) => _zoneItems.Remove(item);
}
