namespace JALTETOR;

/// <summary>
/// Available is zero, so it is the default for unset values.
/// </summary>
public enum EStaffAvailability
{
	Available,
	SickLeave
}
