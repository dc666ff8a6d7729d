namespace JALTETOR;

/// <summary>
/// The execution status of a task.
/// </summary>
public enum ExecStatus
{
	None,
	Running
}
