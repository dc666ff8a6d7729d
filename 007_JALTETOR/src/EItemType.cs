namespace JALTETOR;

/// <summary>
/// The kind of an item a relationship refers to.
/// </summary>
public enum EItemType
{
	Collectible
}
