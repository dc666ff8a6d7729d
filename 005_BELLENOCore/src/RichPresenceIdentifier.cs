namespace BELLENO.Core
{
	/// <summary>
	/// The game's own names for where the player is, which each platform maps to its presence text.
	/// </summary>
	public enum RichPresenceIdentifier
	{
		InMainMenu,
		InCountyMap,
		InLevel
	}
}
