namespace BELLENO.Core
{
	/// <summary>
	/// How far a player's display icon has been fetched.
	/// </summary>
	public enum DisplayIconState
	{
	}
}
