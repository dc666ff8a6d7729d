namespace JALTETOR;

/// <summary>
/// The runtime state of an activity.
/// </summary>
public enum EActivityRuntimeState
{
	None,
	Running
}
