namespace JALTETOR;

/// <summary>
/// The state of a control task.
/// </summary>
public enum EControlTaskState
{
	ToBeStarted,
	Complete,
	Failed
}
