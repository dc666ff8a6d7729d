namespace JALTETOR;

/// <summary>
/// The connection state of the client.
/// </summary>
public enum EClientState
{
	None,
	InGame
}
