using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// An item placed in a room: the item's ID and what selling it refunds.
/// </summary>
public struct ECPlacedItem : IComponentData
{
	public int ItemID;

	public int RefundCost;
}
