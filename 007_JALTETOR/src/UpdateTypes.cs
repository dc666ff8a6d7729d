namespace JALTETOR;

/// <summary>
/// Which updates an item's entity is queued for.
/// </summary>
public enum UpdateTypes
{
	NavGzeButNoNav,
}
