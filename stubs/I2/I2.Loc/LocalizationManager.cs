// Stand-in for I2 Localization's LocalizationManager, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Looks terms up in the sources the program adds to <see cref="Sources"/>, in the current language.
	/// </summary>
	public static class LocalizationManager
	{
		public static List<LanguageSourceData> Sources = new List<LanguageSourceData>();

		/// <summary>Raised with the term whenever a lookup finds no translation for it.</summary>
		public static event Action<string> MissingTranslationAction;

		private static string _currentLanguage;

		/// <summary>
		/// The language lookups use. Until one is set it is the first language of the first source that has one.
		/// Setting a language no source has leaves it unchanged; setting another one re-localizes every Localize.
		/// </summary>
		public static string CurrentLanguage
		{
			get
			{
				if (_currentLanguage == null)
					foreach (LanguageSourceData source in Sources)
						if (source.mLanguages.Count > 0)
							return source.mLanguages[0].Name;
				return _currentLanguage;
			}
			set
			{
				string name = null;
				foreach (LanguageSourceData source in Sources)
				{
					int index = source.GetLanguageIndex(value);
					if (index >= 0)
					{
						name = source.mLanguages[index].Name;
						break;
					}
				}
				if (name == null || name == _currentLanguage)
					return;
				_currentLanguage = name;
				LocalizeAll(true);
			}
		}

		/// <summary>
		/// The culture of the current language, from its code; the invariant culture when the language has no
		/// code that names a culture.
		/// </summary>
		public static System.Globalization.CultureInfo CurrentCulture
		{
			get
			{
				string language = CurrentLanguage;
				foreach (LanguageSourceData source in Sources)
				{
					int index = source.GetLanguageIndex(language);
					if (index < 0)
						continue;
					string code = source.mLanguages[index].Code;
					if (string.IsNullOrEmpty(code))
						break;
					try
					{
						return System.Globalization.CultureInfo.GetCultureInfo(code.Replace('_', '-'));
					}
					catch (System.Globalization.CultureNotFoundException)
					{
						break;
					}
				}
				return System.Globalization.CultureInfo.InvariantCulture;
			}
		}

		/// <summary>The name of the language whose code (or name) is given, or null when no source has it.</summary>
		public static string GetTranslatedLanguageName(string languageCode)
		{
			foreach (LanguageSourceData source in Sources)
			{
				int index = source.GetLanguageIndex(languageCode);
				if (index >= 0)
					return source.mLanguages[index].Name;
			}
			return null;
		}

		public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null, bool allowLocalizedParameters = true)
		{
			TryGetTranslation(Term, out string translation, FixForRTL, maxLineLengthForRTL, ignoreRTLnumbers, applyParameters, localParametersRoot, overrideLanguage, allowLocalizedParameters);
			return translation;
		}

		public static bool TryGetTranslation(string Term, out string Translation, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null, bool allowLocalizedParameters = true)
		{
			Translation = null;
			if (string.IsNullOrEmpty(Term))
				return false;
			foreach (LanguageSourceData source in Sources)
			{
				if (source.TryGetTranslation(Term, out Translation, overrideLanguage))
					return true;
			}
			Translation = null;
			MissingTranslationAction?.Invoke(Term);
			return false;
		}

		/// <summary>Re-localizes every live Localize component.</summary>
		public static void LocalizeAll(bool Force = false)
		{
			foreach (Localize localize in Localize.ActiveComponents.ToArray())
				localize.OnLocalize(Force);
		}
	}
}
