namespace JALTETOR;

public partial class StaffBreaksManagerConfig
{
	/// <summary>
	/// The setting the key names.
	/// </summary>
	public float NumberOfInsts(LALKeyStaffBreakValues key) => key switch
	{
		LALKeyStaffBreakValues.REQUEST_TIMEOUT => RequestTimeoutInSeconds,
		LALKeyStaffBreakValues.MINIMUM_BREAK_TIME => MinimumBreakTime,
		LALKeyStaffBreakValues.MAXIMUM_BREAK_TIME => MaximumBreakTime,
		LALKeyStaffBreakValues.HIGH_NEED => StaffBreakNeedHigh,
		LALKeyStaffBreakValues.ENERGY_RECOVER => StaffEnergyRecovery,
		LALKeyStaffBreakValues.LOW_NEED => StaffBreakNeedLow,
		LALKeyStaffBreakValues.BREAK_COOLDOWN_TIME => BreakCooldownTime,
		_ => throw new System.ArgumentOutOfRangeException(nameof(key))
	};
}
