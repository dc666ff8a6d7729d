namespace JALTETOR;

/// <summary>
/// Loads and reloads the current level.
/// </summary>
public static class LevelSystem
{
	public static void ReloadLevel() { }
}
