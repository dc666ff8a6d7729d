namespace BELLENO.Core
{
	/// <summary>
	/// Shows what the player is doing in the game to their friends on the platform.
	/// </summary>
	public interface IPlatformRichPresence
	{
		void Initialise();

		void SetRichPresence(RichPresenceIdentifier presenceID);
	}
}
