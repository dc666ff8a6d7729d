namespace JALTETOR
{
	/// <summary>
	/// The text of localisation terms in the current language, for the menus that show them.
	/// </summary>
	public static class TermsAndConditions
	{
		public static string GetTranslation(string term)
		{
			return LocalisationSystem.GetLocalisedValue(term);
		}

		/// <summary>
		/// The term's text, or the fallback when the term has no translation.
		/// </summary>
		public static string GetTranslation(string term, string fallback)
		{
			return LocalisationSystem.GetText(term, fallback);
		}
	}
}
