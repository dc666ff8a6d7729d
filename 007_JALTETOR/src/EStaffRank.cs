namespace JALTETOR;

/// <summary>
/// A staff member's rank, lowest first.
/// </summary>
public enum EStaffRank
{
	Trainee,
	Apprentice,
	Expert,
	Master
}
