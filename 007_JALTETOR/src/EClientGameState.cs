namespace JALTETOR;

/// <summary>
/// The game state of the client.
/// </summary>
public enum EClientGameState
{
	None,
	InGame
}
