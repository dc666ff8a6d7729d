namespace JALTETOR
{
	/// <summary>
	/// When a build tooltip shows.
	/// </summary>
	public static class BuildTooltip
	{
		public enum ShowType
		{
			OnFocus,
		}
	}
}
