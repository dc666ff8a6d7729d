namespace JALTETOR;

/// <summary>
/// The player's online inventory.
/// </summary>
public static class Inventory
{
	/// <summary>
	/// The inventory's save file; sign-in waits until it is loaded.
	/// </summary>
	public static class SaveData
	{
		public static bool FileLoaded { get; set; }
	}
}
