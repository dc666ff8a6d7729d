namespace JALTETOR;

/// <summary>
/// Why a staff member cannot take a job; None when they can.
/// </summary>
public enum StaffJobUnsuitabilityReason
{
	None,
	Excluded,
	IsResearching
}
