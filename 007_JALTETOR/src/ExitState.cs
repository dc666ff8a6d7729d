namespace JALTETOR;

/// <summary>
/// Whether a task has asked an interaction animation to exit.
/// </summary>
public enum ExitState
{
	NotRequested,
	Requested
}
