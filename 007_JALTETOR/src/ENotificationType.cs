namespace JALTETOR;

/// <summary>
/// The kind of a staff notification.
/// </summary>
public enum ENotificationType
{
	StaffGoal,
	StaffResignationRisk,
	StaffTrainingRequest
}
