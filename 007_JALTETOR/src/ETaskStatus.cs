namespace JALTETOR;

/// <summary>
/// The status of a task.
/// </summary>
public enum ETaskStatus
{
	Completed
}
