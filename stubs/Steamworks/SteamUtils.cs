// Stand-in for Steamworks.NET's SteamUtils, not the real one: only the members this project calls.
using System.Globalization;

namespace Steamworks
{
	/// <summary>The Steam client's facts about this machine: the user's language.</summary>
	public static class SteamUtils
	{
		/// <summary>
		/// The Steam language name for the user's UI culture: its English name's first word in lower
		/// case ("german", "french"...); Steam's default, "english", when the culture names none.
		/// </summary>
		public static string GetSteamUILanguage()
		{
			CultureInfo culture = CultureInfo.CurrentUICulture;
			while (!culture.IsNeutralCulture && !culture.Equals(CultureInfo.InvariantCulture)) culture = culture.Parent;
			if (culture.Equals(CultureInfo.InvariantCulture)) return "english";
			return culture.EnglishName.Split(' ')[0].ToLowerInvariant();
		}
	}
}
