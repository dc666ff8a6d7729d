using BELLENO.Core.Localisation;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	/// <summary>
	/// Pairs a name text with a description text in one entry.
	/// </summary>
	public class WidgetBulletPoint : Widget
	{
		[SerializeField] private TMPro.TMP_Text _textName;
		[SerializeField] private TMPro.TMP_Text _textDescription;
		[SerializeField] private PelteNiaLayoutGroup _layoutGroup;

		/// <summary>
		/// Both texts are replaced on every call.
		/// </summary>
		public void Set(string nameText, string descriptionText)
		{
			_textName.text = nameText;
			_textDescription.text = descriptionText;
		}

		/// <summary> The tooltip shown over the bullet, or null. </summary>
		public TooltipConfig Tooltip { get; private set; }

		/// <summary> Shows the name; the tooltip's text is shown inline too when showDescription is set. </summary>
		public void Set(string nameText, bool showDescription, TooltipConfig tooltip)
		{
			Tooltip = tooltip;
			Set(nameText, showDescription && tooltip != null ? tooltip.LocalisedContent : string.Empty);
			_textDescription.gameObject.SetActive(showDescription);
		}

		public override void Destroy()
		{
			base.Destroy();
		}

		/// <summary> Clears the texts and hides the bullet so it can be used again. </summary>
		public void Recycle()
		{
			Set(string.Empty, string.Empty);
			gameObject.SetActive(false);
		}
	}
}
