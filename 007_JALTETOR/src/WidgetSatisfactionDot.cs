/*
 * Satisfaction dot built from empty, partial-fill and filled Image layers assigned in the
 * Inspector; color has only a setter.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class WidgetSatisfactionDot : Widget
{
	[SerializeField]
	private Image _imageEmpty;

	[SerializeField]
	private Image _imageFill;

	[SerializeField]
	private Image _imageFilled;

	public Color color
	{
		set
		{
		}
	}

	public void Set(float value)
	{
	}

	public override void Destroy()
	{
	}
}
