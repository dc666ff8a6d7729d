namespace JALTETOR;

/// <summary>
/// The state of an automatic door.
/// </summary>
public enum EDoorLogicState
{
	Idle,
	Moving
}
