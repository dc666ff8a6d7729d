namespace JALTETOR;

/// <summary>
/// The execution state of a task control.
/// </summary>
public enum EExecuteState
{
	None,
	Executing
}
