namespace JALTETOR
{
	/// <summary>
	/// Settings of the management panels of the HUD.
	/// </summary>
	public static class PanelManagementHUD
	{
		/// <summary>
		/// Scale from layout units to the device's pixels; 1 until the device's density is set.
		/// </summary>
		public static float DeviceDPI { get; set; } = 1f;
	}
}
