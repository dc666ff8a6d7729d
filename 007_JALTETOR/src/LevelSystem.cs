namespace JALTETOR;

/// <summary>
/// Loads and reloads the current level.
/// </summary>
public static class LevelSystem
{
	/// <summary>
	/// Asks the level manager to restart the current level (RequestRestartLevelEvent).
	/// </summary>
	public static void ReloadLevel() => EventBus.Publish(new RequestRestartLevelEvent());
}
