namespace JALTETOR
{
	/// <summary>
	/// Text of localisation terms in the current language.
	/// </summary>
	public static class LocalisationSystem
	{
		/// <summary>
		/// True once a language source is loaded.
		/// </summary>
		public static bool IsLocLoaded => I2.Loc.LocalizationManager.Sources.Count > 0;

		/// <summary>
		/// The term's text; the term itself when it has none.
		/// </summary>
		public static string GetLocalisedValue(string term)
		{
			string translation = I2.Loc.LocalizationManager.GetTranslation(term);
			return string.IsNullOrEmpty(translation) ? term : translation;
		}

		/// <summary>
		/// The term's text, or the fallback when the term has no translation.
		/// </summary>
		public static string GetText(string term, string fallback)
		{
			string translation = I2.Loc.LocalizationManager.GetTranslation(term);
			return string.IsNullOrEmpty(translation) ? fallback : translation;
		}
	}
}
