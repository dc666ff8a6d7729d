namespace JALTETOR;

/// <summary>
/// How a room's display is scaled.
/// </summary>
public enum DisplayScalingType
{
	NoScaling
}
