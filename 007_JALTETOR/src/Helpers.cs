namespace JALTETOR;

/// <summary>
/// Shared helpers of the online data files.
/// </summary>
public static class Helpers
{
	/// <summary> Hands out the memory streams the online files are written to and read from. </summary>
	public static OnlineMemoryStreamManager MemoryStreamManager { get; } = new OnlineMemoryStreamManager();
}
