using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A secondary item placed in a room: the item's ID and what selling it refunds.
/// </summary>
public struct ECPlacedSecondaryItem : IComponentData
{
	public int ItemID;

	public int RefundCost;
}
