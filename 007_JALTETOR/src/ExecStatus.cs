namespace JALTETOR;

/// <summary>
/// The execution status of a task; the values are those of the matching TaskStatus.
/// </summary>
public enum ExecStatus
{
	None = (int)BELLENO.Core.GOOSE.TaskStatus.Pending,
	Running = (int)BELLENO.Core.GOOSE.TaskStatus.Ticking
}
