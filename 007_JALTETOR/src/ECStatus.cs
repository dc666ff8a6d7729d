namespace JALTETOR;

/// <summary>
/// The status of a counting task.
/// </summary>
public enum ECStatus
{
	Invalid,
	Start,
	Update,
	Stop,
	ForceStop
}
