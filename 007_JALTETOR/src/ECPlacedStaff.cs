using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A staff member placed in a room: the staff ID and what removing them refunds.
/// </summary>
public struct ECPlacedStaff : IComponentData
{
	public int StaffID;

	public int RefundCost;
}
