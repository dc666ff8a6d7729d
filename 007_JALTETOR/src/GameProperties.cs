namespace JALTETOR.GameProperties;

/// <summary>
/// Game-wide settings the items read: debug output, whether destroying an item costs its jobs maintenance,
/// and the mode the game runs in.
/// </summary>
public static class GameProperties
{
	public static bool Debug;

	public static bool applyMaintenanceToDestroyingItems;

	public static EGameMode GameMode = EGameMode.Run;
}
