namespace JALTETOR;

/// <summary>
/// Which way an automatic sliding door is moving.
/// </summary>
public enum SlidingType
{
	Opening,
	Closing
}
