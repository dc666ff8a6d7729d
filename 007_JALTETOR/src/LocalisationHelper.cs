using BELLENO.Core.Localisation;

namespace JALTETOR
{
	/// <summary>
	/// Text of localised strings for display.
	/// </summary>
	public static class LocalisationHelper
	{
		public static string ToDisplayString(LocalisedString text) => text?.GetLocalisedString();

		/// <summary>
		/// The translation of a localisation key.
		/// </summary>
		public static string Find(string key) => new LocalisedString(key).GetLocalisedString();

		/// <summary>
		/// The translation of the key, with the arguments put in its placeholders.
		/// </summary>
		public static string ToLocalisedString(this string key, params object[] args)
		{
			string translation = Find(key);
			return args == null || args.Length == 0 ? translation : string.Format(translation, args);
		}

		/// <summary> The short name of the student state. </summary>
		public static string ToLocalisedShortString(this EStudentState state) => ("GAMEUI_STUDENTSTATE_" + state.ToString().ToUpperInvariant()).ToLocalisedString();

		/// <summary> The English text of the string. </summary>
		public static string ToEnString(this LocalisedString text) => text == null ? string.Empty : I2.Loc.LocalizationManager.GetTranslation(text.Key, overrideLanguage: "English") ?? text.Key;
	}
}
