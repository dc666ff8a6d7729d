namespace JALTETOR;

/// <summary>
/// The run state of a task control.
/// </summary>
public enum ETaskControlState
{
	Starting,
	Running,
	Complete,
	Failed,
	// Not running: the state a task goes back to when its trigger clears.
	Undefined
}
