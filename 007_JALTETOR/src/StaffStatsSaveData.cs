/*
 * Saved staff stats: career level when hired, time employed, goals rating.
 */
namespace JALTETOR;

public struct StaffStatsSaveData
{
	public float CareerLevelWhenHired;

	public float TimeEmployed;

	public float PersonalGoalsRating;
}
