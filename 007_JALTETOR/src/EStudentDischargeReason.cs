namespace JALTETOR;

/// <summary>
/// Why a student left.
/// </summary>
public enum EStudentDischargeReason
{
	Graduated,
	Failed,
	Dropped_Out
}
