namespace JALTETOR
{
	/// <summary>
	/// Time formatting of the level's menus.
	/// </summary>
	public static class LevelUtils
	{
		private const int SecondsPerDay = 86400;

		/// <summary>
		/// Seconds to whole days (rounded up), which the days helper also takes.
		/// </summary>
		public static long FormatTime(int seconds, FormatDaysHelper daysHelper)
		{
			long days = (seconds + SecondsPerDay - 1L) / SecondsPerDay;
			daysHelper?.SetAmount((int)days);
			return days;
		}

		public static string GetFormattedTime(long days) => days + "d";
	}
}
