namespace JALTETOR;

/// <summary>
/// The validator of an interaction that needs a road: it holds the items the road links.
/// </summary>
public class RoadAccess
{
	public LegacyLinkedItems LinkedItems { get; } = new LegacyLinkedItems();
}
