namespace JALTETOR;

/// <summary>
/// The state of a task control.
/// </summary>
public enum EControlTask
{
	None,
	Start
}
