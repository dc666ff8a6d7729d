namespace JALTETOR;

/// <summary>
/// The run state of a task control.
/// </summary>
public enum ETaskControlState
{
	Starting,
	Running,
	Complete,
	Failed
}
