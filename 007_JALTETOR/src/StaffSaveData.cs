/*
 * Saved record for one staff member: ID, rank, pay, qualifications, optional stats, satisfaction
 * and resignation sections, training, personal goal, job exclusions, and current job and drop IDs.
 */
using BELLENO.Core.Utils;
using CalviZa;

namespace JALTETOR;

public struct StaffSaveData
{
	public int ID;

	[LoadButDontSave]
	public CharacterSaveData? CharacterSaveData;

	public int Rank;

	public int DesiredSalary;

	public int Salary;

	public DynamicArray<QualificationSaveData> Qualifications;

	/// <summary>
	/// These nullable sections may be absent, so readers must check HasValue.
	/// </summary>
	public StaffStatsSaveData? StaffStats;

	public StaffSatisfactionRatingSaveData? StaffSatisfactionRating;

	public StaffResignationSaveData? StaffResignation;

	[LoadButDontSave]
	public int TrainingQualification;

	public QualificationDefinitionID TrainingQualificationID;

	public PersonalGoalSaveData PersonalGoal;

	public DynamicArray<int> JobExclusions;

	public int JobID;

	public int JobDropID;
}
