using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Career level is a float, while salary and desired salary are whole numbers.
/// </summary>
public struct ECStaff : IComponentData
{
	public float CareerLevel;

	/// <summary>
	/// Kept apart from the current level so progress since hiring can be measured.
	/// </summary>
	public float CareerLevelWhenHired;

	public float TimeEmployed;

	public int Salary;

	public int DesiredSalary;

	public float PersonalGoalsRating;

	public int JobID;

	/// <summary>
	/// The protections from breaks that the staff member's current shift carries.
	/// </summary>
	public JALTETOR.Save.BreakProtections currentShiftBreakProtections;
}
