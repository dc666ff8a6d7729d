namespace BELLENO.Core
{
	/// <summary>
	/// A platform feature that the game asks the platform about through IsAvailable.
	/// </summary>
	public enum PlatformFlag
	{
	}
}
