namespace JALTETOR;

/// <summary>
/// A student's current occupation.
/// </summary>
public enum EStudentState
{
	Chilling,
	Distracted,
	FindingAction,
	Using,
	Working
}
