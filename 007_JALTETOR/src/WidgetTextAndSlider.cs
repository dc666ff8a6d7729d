using BELLENO.Core.Localisation;
using System;
using System.Runtime.InteropServices;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR;

public class WidgetTextAndSlider : Widget
{
	[SerializeField]
	private TMP_Text _text;

	[SerializeField]
	private WidgetSlider _slider;

	private Action<float> _onChanged;

	/// <summary>
	/// Raised with the slider's value whenever a slider set up from TextAndSliderData moves.
	/// </summary>
	public UnityEngine.Events.UnityEvent<float> OnValueChange { get; } = new UnityEngine.Events.UnityEvent<float>();

	/// <summary>
	/// Sets the label and the slider from data; moves of the slider are raised through OnValueChange.
	/// </summary>
	public void Set(TextAndSliderData data)
	{
		Set(data.Label, data.Slider.MinMaxValue.x, data.Slider.MinMaxValue.y, data.Slider.Value, OnValueChange.Invoke, data.Slider.DisplayValueMapping);
	}

	/// <summary>
	/// The formatter is optional and is passed on to the slider unchanged, and so is any null.
	/// </summary>
	public void Set(string text, float min, float max, float value, Action<float> onChanged, [Optional] Func<float, string> formatter)
	{
		_onChanged = onChanged;
		if (!string.IsNullOrEmpty(text) && text.StartsWith("$"))
		{
			text = LocalisationManager.instance.GetLocalisedString(text);
		}
		_text.text = text;
		// The slider reports through OnClick, so a later Set replaces the callback without
		// rebinding the slider.
		_slider.Set(min, max, value, OnClick, formatter);
	}

	private void OnClick(float value)
	{
		if (_onChanged != null)
		{
			_onChanged(value);
		}
	}

	public override void Destroy()
	{
		base.Destroy();
	}
}
