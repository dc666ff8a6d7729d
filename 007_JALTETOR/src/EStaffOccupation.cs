namespace JALTETOR;

/// <summary>
/// How a staff member counts in the level analytics.
/// </summary>
public enum EStaffOccupation
{
	Asset,
	Expense,
	Score
}
