// Stand-in for I2 Localization's LocalizedString, not the real one: only the members this project calls.
namespace I2.Loc
{
	/// <summary>A serialised term that reads as its translation in the current language.</summary>
	[System.Serializable]
	public struct LocalizedString
	{
		public string mTerm;

		public LocalizedString(string term)
		{
			mTerm = term;
		}

		/// <summary>The translated text, before any placeholder in it is filled in.</summary>
		public string StringToTranslate => ToString();

		public static implicit operator string(LocalizedString s)
		{
			return s.ToString();
		}

		public static implicit operator LocalizedString(string term)
		{
			return new LocalizedString(term);
		}

		public override string ToString()
		{
			return LocalizationManager.GetTranslation(mTerm);
		}
	}
}
