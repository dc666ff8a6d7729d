// Stand-in for I2 Localization's LanguageSourceData, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace I2.Loc
{
	/// <summary>
	/// A table of terms and languages. Sources added to <see cref="LocalizationManager.Sources"/> are the ones
	/// every lookup goes through.
	/// </summary>
	public class LanguageSourceData
	{
		public List<LanguageData> mLanguages = new List<LanguageData>();
		public List<TermData> mTerms = new List<TermData>();

		private Dictionary<string, TermData> _dictionary;

		public void AddLanguage(string languageName, string languageCode)
		{
			if (GetLanguageIndex(languageName) >= 0)
				return;
			mLanguages.Add(new LanguageData { Name = languageName, Code = languageCode });
		}

		/// <summary>Index of the language with this name (or, failing that, this code), or -1.</summary>
		public int GetLanguageIndex(string language)
		{
			if (string.IsNullOrEmpty(language))
				return -1;
			for (int i = 0; i < mLanguages.Count; i++)
				if (string.Equals(mLanguages[i].Name, language, StringComparison.OrdinalIgnoreCase))
					return i;
			return GetLanguageIndexFromCode(language);
		}

		public int GetLanguageIndexFromCode(string code)
		{
			if (string.IsNullOrEmpty(code))
				return -1;
			string wanted = code.Replace('_', '-');
			for (int i = 0; i < mLanguages.Count; i++)
			{
				string have = mLanguages[i].Code;
				if (have != null && string.Equals(have.Replace('_', '-'), wanted, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}

		public TermData AddTerm(string term)
		{
			TermData data = GetTermData(term);
			if (data != null)
				return data;
			data = new TermData { Term = term, Languages = new string[mLanguages.Count] };
			mTerms.Add(data);
			_dictionary = null;
			return data;
		}

		public TermData GetTermData(string term)
		{
			if (string.IsNullOrEmpty(term))
				return null;
			if (_dictionary == null || _dictionary.Count != mTerms.Count)
			{
				_dictionary = new Dictionary<string, TermData>(StringComparer.Ordinal);
				foreach (TermData data in mTerms)
					if (data != null && data.Term != null)
						_dictionary[data.Term] = data;
			}
			_dictionary.TryGetValue(term, out TermData found);
			return found;
		}

		/// <summary>Looks the term up in the given language; true only for a term that has a non-empty translation.</summary>
		public bool TryGetTranslation(string term, out string translation, string overrideLanguage = null)
		{
			translation = null;
			int languageIndex = GetLanguageIndex(overrideLanguage ?? LocalizationManager.CurrentLanguage);
			TermData data = GetTermData(term);
			if (languageIndex < 0 || data == null)
				return false;
			translation = data.GetTranslation(languageIndex);
			return !string.IsNullOrEmpty(translation);
		}
	}
}
