namespace JALTETOR;

/// <summary>
/// The segments of a character's day that a graph can drive.
/// </summary>
public enum EDrivenSegment
{
	StaffPlacement
}
