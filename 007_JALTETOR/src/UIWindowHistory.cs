namespace JALTETOR
{
	/// <summary>
	/// Whether the window history is being browsed.
	/// </summary>
	public static class UIWindowHistory
	{
		public static bool IsActive { get; set; }
	}
}
