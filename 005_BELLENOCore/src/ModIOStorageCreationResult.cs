namespace BELLENO.Core
{
	/// <summary>
	/// Outcome of IPlatformStorage's request to create the storage for mods.
	/// </summary>
	public enum ModIOStorageCreationResult
	{
		Success
	}
}
