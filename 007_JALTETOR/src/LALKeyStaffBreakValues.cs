namespace JALTETOR
{
	/// <summary>
	/// The keys of the staff break settings, each naming one value of StaffBreaksManagerConfig.
	/// </summary>
	public enum LALKeyStaffBreakValues
	{
		REQUEST_TIMEOUT,
		MINIMUM_BREAK_TIME,
		MAXIMUM_BREAK_TIME,
		HIGH_NEED,
		ENERGY_RECOVER,
		LOW_NEED,
		BREAK_COOLDOWN_TIME
	}
}
