using System;
using TMPro;

namespace JALTETOR
{
	/// <summary>
	/// Shorthands the research inspector calls on delegates and texts.
	/// </summary>
	public static class ResearchProjectInspectorExtensions
	{
		/// <summary>
		/// Invokes the action unless it is null.
		/// </summary>
		public static void SafeInvoke<T>(this Action<T> action, T arg) => action?.Invoke(arg);

		/// <summary>
		/// Sets the text to the translation of the term, then hands the translation on.
		/// </summary>
		public static void SetLocalizationTerm(this TMP_Text text, string term, Action<string> onTranslated)
		{
			string translated = term.Translate();
			text.text = translated;
			onTranslated?.Invoke(translated);
		}
	}
}
