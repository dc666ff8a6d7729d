// Stand-in for I2 Localization's Localize component, not the real one: only the members this project calls.
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Puts the translation of its term into the text component of its GameObject, now and whenever the
	/// language changes (LocalizationManager.LocalizeAll).
	/// </summary>
	public class Localize : MonoBehaviour
	{
		internal static readonly List<Localize> ActiveComponents = new List<Localize>();

		public string mTerm = string.Empty;

		private string _lastLocalizedLanguage;
		private string _lastLocalizedTerm;

		public Localize()
		{
			ActiveComponents.Add(this);
		}

		public string Term
		{
			get => mTerm;
			set => SetTerm(value);
		}

		public void SetTerm(string primary)
		{
			mTerm = primary ?? string.Empty;
			OnLocalize(true);
		}

		/// <summary>Writes the translation into the text component; unless forced, only when term or language changed.</summary>
		public void OnLocalize(bool Force = false)
		{
			string language = LocalizationManager.CurrentLanguage;
			if (!Force && _lastLocalizedLanguage == language && _lastLocalizedTerm == mTerm)
				return;
			_lastLocalizedLanguage = language;
			_lastLocalizedTerm = mTerm;
			if (string.IsNullOrEmpty(mTerm))
				return;
			string translation = LocalizationManager.GetTranslation(mTerm);
			if (translation == null)
				return;
			TMP_Text text = GetComponent<TMP_Text>();
			if (text != null)
				text.text = translation;
		}

		private void OnDestroy()
		{
			ActiveComponents.Remove(this);
		}

		/// <summary>Localizes every Localize component under the root, inactive ones too.</summary>
		public static void Translate(Transform root)
		{
			if (root == null)
				return;
			foreach (Localize localize in root.GetComponentsInChildren<Localize>(true))
				localize.OnLocalize(true);
		}

		/// <summary>The term's translation with the arguments put into its {0}, {1}... places; the term itself when untranslated.</summary>
		public static string TranslateWithParams(string term, params object[] args)
		{
			string translation = LocalizationManager.GetTranslation(term) ?? term;
			return args == null || args.Length == 0 ? translation : string.Format(translation, args);
		}
	}
}
