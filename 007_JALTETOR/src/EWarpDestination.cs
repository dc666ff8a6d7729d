namespace JALTETOR;

/// <summary>
/// Where a character is warped to.
/// </summary>
public enum EWarpDestination
{
	Near,
	Queue,
	Exit
}
