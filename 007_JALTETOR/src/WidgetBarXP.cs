/*
 * Shows a level number, an XP text and a fill taken from an XPLevel; the two localised strings
 * serve as format patterns.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class WidgetBarXP : Widget
	{
		[SerializeField] private bool _useSimplifiedLevelText;
		[SerializeField] private TMPro.TMP_Text _textLevel;
		[SerializeField] private TMPro.TMP_Text _textXP;
		[SerializeField] private Image _imageFill;
		[SerializeField] private Gradient _gradient;
		[SerializeField] private LocalisedString _locLevel;
		[SerializeField] private LocalisedString _locXP;


		public void Set(XPLevel xp)
		{
			int intValue = xp.Level;
			// The fraction is written to the fill as given, without clamping.
			_imageFill.fillAmount = xp.PercentageToNextLevel;
			_textLevel.text = string.Format(_locLevel, intValue.ToString());
			// XP amounts are truncated to whole numbers before formatting, so 12.9 shows as 12.
			_textXP.text = string.Format(_locXP, (int)xp.XP, (int)xp.XPToNextLevel);
		}

		public override void Destroy()
		{
			base.Destroy();
		}
	}
}
