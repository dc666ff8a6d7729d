namespace JALTETOR;

/// <summary>
/// The states of a character instance's state data.
/// </summary>
public enum EInstanceState
{
	UseRoom
}
