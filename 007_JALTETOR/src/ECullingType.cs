namespace JALTETOR;

/// <summary>
/// How an item's visual is culled.
/// </summary>
public enum ECullingType
{
	Room,
	StaticLongDistance,
}
