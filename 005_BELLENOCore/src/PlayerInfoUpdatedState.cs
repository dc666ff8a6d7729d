namespace BELLENO.Core
{
	/// <summary>
	/// What changed in a player's details, sent with IPlatformPlayerInfo.OnPlayerInfoUpdated.
	/// </summary>
	public enum PlayerInfoUpdatedState
	{
	}
}
