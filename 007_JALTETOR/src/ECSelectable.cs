using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// How an item answers the cursor: whether and how it can be selected, held or picked up, and its priority among overlapping items.
/// </summary>
public struct ECSelectable : IComponentData
{
	public int Priority;

	public bool IsSelectable;

	public bool IsHoldSelectable;

	public bool IsPickupable;

	public bool SelectItemPlot;

	public bool UseItemPositionForSelectionDistance;
}
