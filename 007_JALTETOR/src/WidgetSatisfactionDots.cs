/*
 * Row of WidgetSatisfactionDot children plus an alert image, with a float _value field; color has
 * only a setter.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class WidgetSatisfactionDots : Widget
{
	[SerializeField]
	private Image _imageAlert;

	[SerializeField]
	private WidgetSatisfactionDot[] _dots;

	private float _value;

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
