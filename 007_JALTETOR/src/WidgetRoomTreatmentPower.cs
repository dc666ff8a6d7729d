/*
 * Widget with a title text, a power text and a localised string, all assigned in the Inspector;
 * Set takes the treatment power already formatted as text.
 */
using TMPro;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

public class WidgetRoomTreatmentPower : Widget
{
	[SerializeField]
	private TMP_Text _textTitle;

	[SerializeField]
	private TMP_Text _textPower;

	[SerializeField]
	private LocalisedString _locTreatmentPower;

	public void Set(string treatmentPowerValueText)
	{
	}

	public override void Destroy()
	{
	}
}
