using I2.Loc;
using TMPro;

namespace JALTETOR
{
	/// <summary>
	/// Sets texts and tooltip descriptions from localisation terms.
	/// </summary>
	public static class LocalizableTooltipManager
	{
		public static void SetLocalizedText(TMP_Text text, string term)
		{
			if (text != null)
				text.text = LocalizationManager.GetTranslation(term) ?? term;
		}

		public static void SetDescriptionText(TMP_Text text, string term)
		{
			if (text != null)
				Descriptions[text] = term;
		}

		/// <summary>
		/// The tooltip term of each text.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<TMP_Text, string> Descriptions = new System.Collections.Generic.Dictionary<TMP_Text, string>();
	}
}
