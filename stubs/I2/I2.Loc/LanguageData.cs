// Stand-in for I2 Localization's LanguageData, not the real one: only the members this project calls.
namespace I2.Loc
{
	/// <summary>One language of a source: its display name and its code (e.g. "English", "en-GB").</summary>
	public class LanguageData
	{
		public string Name;
		public string Code;
	}
}
