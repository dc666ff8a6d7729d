namespace JALTETOR;

/// <summary>
/// The player's online stats file; sign-in waits until it is loaded.
/// </summary>
public static class UASPlayerStats
{
	public static bool FileLoaded { get; set; }
}
