/*
 * Extends the icon text widget with a background image whose colour can be set; a missing image is
 * ignored.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class WidgetTextBGWithIcon : WidgetTextWithIcon
{
	[SerializeField]
	private Image _imageBG;

	public void SetBGColor(Color bgColour)
	{
		if (_imageBG != null)
		{
			_imageBG.color = bgColour;
		}
	}
}
