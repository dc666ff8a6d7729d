/*
 * Header widget with one TMP_Text field; Set receives the heading text.
 */
using TMPro;
using UnityEngine;

namespace JALTETOR;

public class WidgetSectionHeader : Widget
{
	[SerializeField]
	private TMP_Text _textHeader;

	public void Set(string header)
	{
	}

	public override void Destroy()
	{
	}
}
