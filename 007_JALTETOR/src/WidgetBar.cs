/*
 * Drives a 0..1 bar that is drawn either by a Slider or by a filled Image, chosen by _useSlider.
 * Every value path (raw fractions, a value over a max, a min..max range, integer ratios) ends in
 * the virtual Set(float, bool). That method clamps the value, stores it in _value and writes the
 * fill. It also takes the fill colour from the gradient, but only on the first set or a forced
 * reset. The tooltip overloads install callbacks on the TooltipSpawner that fill in the spawned
 * tooltip's text. Get stores a callback that Refresh runs again to pull fresh data, and Destroy
 * clears it and flags the widget so that late tooltip callbacks do nothing.
 */
using System;
using TMPro;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class WidgetBar : WidgetUpdate
	{
		[SerializeField] private bool _useSlider;
		[SerializeField] private float _interpolationRate;
		[SerializeField] private Image _imageFill;
		[SerializeField] private Slider _slider;
		[SerializeField] private Gradient _gradient;
		[SerializeField] private TooltipSpawner _tooltipSpawner;
		[SerializeField] private TMP_Text _textValue;
		[SerializeField] private UIProgressBarImage _progressBarImage;
		[SerializeField] private float _progressBarAnimationTolerance;
		[SerializeField] private float _progressBarAnimationFadeSpeed;

		/// <summary>
		/// An override given through SetGradient takes precedence over the serialized gradient.
		/// </summary>
		private Gradient Gradient => _overrideGradient != null ? _overrideGradient : _gradient;
		public float ProgressBarAnimationTolerance { get => _progressBarAnimationTolerance; set => _progressBarAnimationTolerance = value; }
		Action<WidgetBar> _func;
		/// <summary>
		/// Stays true until a Set call reaches an assigned fill, so the first shown value also gets
		/// its colour.
		/// </summary>
		bool _firstSet = true;
		float _value = 0;
		LocalisedString _tooltipText;
		Gradient _overrideGradient;

		public override void Init()
		{
			base.Init();

			// The progress bar image is optional and is only reset here and in Reset; Set never
			// updates it.
			if(_progressBarImage != null)
			{
				ResetProgressBar(_value);
			}
		}

		public void Reset(float value)
		{
			if(_progressBarImage != null)
			{
				ResetProgressBar(value);
			}
		}

		public virtual void Set(float value, bool bForceReset = false)
		{
			// While the object is inactive the call is dropped, so _value keeps its previous
			// value.
			if(gameObject.activeInHierarchy == false)
				return;

			var newValue = Mathf.Clamp01(value);
			_value = newValue;
			// With no fill image and no slider the value is still stored, so Init can use it.
			if(_imageFill == null && _slider == null)
				return;

			// The gradient colour is evaluated only here, so plain updates keep the colour of the
			// first or last forced set.
			if(bForceReset || _firstSet)
			{
				_firstSet = false;
				ResetColour();
				// Whichever target _useSlider selects must be assigned.
				if(_useSlider)
					_slider.value = newValue;
				else
					_imageFill.fillAmount = newValue;
			}
			else
			{
				if(_useSlider)
					_slider.value = newValue;
				else
					_imageFill.fillAmount = newValue;
			}
		}

		public void SetTextEnable(bool enable)
		{
			_textValue.gameObject.SetActive(enable);
		}

		public void Set(float value, string text, bool bForceReset = false)
		{
			// The text is written even when the object is inactive and Set then drops the value.
			if(_textValue != null)
				_textValue.text = text;
			Set(value, bForceReset);
		}

		public void SetWithTooltip(float value, string tooltipText, bool bForceReset = false)
		{
			Set(value, bForceReset);

			_tooltipSpawner.OnTooltipSpawned = tooltip =>
			{
				var buttonInfoTooltip = tooltip as TooltipWidgetButtonInfo;
				if(buttonInfoTooltip != null)
					buttonInfoTooltip.Set(tooltipText);
			};
		}

		public void SetWithTooltip(ref AttributeValue value, LocalisedString tooltip, Rect? clipRect = null, bool bForceReset = false)
		{
			_tooltipText = tooltip;
			Set(value.Normalise.Clamp01, " ", bForceReset);

			_tooltipSpawner.HasTooltip = () => _tooltipSpawner.Tooltip != null;
			// The text is read from _tooltipText when the tooltip spawns, so the latest tooltip
			// passed in is the one shown.
			_tooltipSpawner.OnTooltipSpawned = t =>
			{
				if(_bDestroyed)
					return;

				var onRequestTooltip = t as TooltipWidgetButtonInfo;
				if(onRequestTooltip == null)
				{
					Log.Error($"Tooltip is null!");
					return;
				}

				onRequestTooltip.Set(_tooltipText.GetLocalisedString());
				onRequestTooltip.SetAutoSize(true);
			};

			// The spawner is configured before Init, either with no position override or with the
			// given rect.
			if(clipRect == null)
			{
				_tooltipSpawner.PositionSelfOverride = null;
				_tooltipSpawner.Init();

				return;
			}

			_tooltipSpawner.PositionSelfOverride = clipRect.Value;
			_tooltipSpawner.Init();
		}

		public virtual void SetEnabled(bool enable)
		{
			_slider.gameObject.SetActive(true);

			// The slider is shown in both states; when disabled it is widened horizontally by a
			// fixed factor, and enabling restores unit scale.
			_slider.transform.localScale = !enable ? new Vector3(1.043368f, 1f, 1f) : Vector3.one;
		}

		public void SetWithTooltip(float value, LocalisedString tooltip, bool bForceReset = false)
		{
			_tooltipText = tooltip;

			// The string is resolved once, here, and the spawn callback keeps this resolved text.
			var tooltipText = tooltip.GetLocalisedString();
			SetWithTooltip(value, tooltipText, bForceReset);
		}

		public void Get(Action<WidgetBar> func)
		{
			_func = func;

			// The callback runs at once and again on every Refresh until Destroy clears it.
			Refresh();
		}

		public override void Refresh()
		{
			if(_func != null)
				_func(this);
		}

		public override void Destroy()
		{
			base.Destroy();

			_func = null;
			_bDestroyed = true;
		}

		public void SetGradient(Gradient gradient)
		{
			_overrideGradient = gradient;
		}

		float _maxValue = 1f;

		/// <summary> Value already in the 0..1 range. </summary>
		public float NormalisedValue { set => Set(value); }

		/// <summary> The value that fills the bar; SetValue divides by it. </summary>
		public void SetMaxValue(float maxValue) => _maxValue = maxValue;

		/// <summary>
		/// For example, max 60 and value 30 give 0.5, and a zero max gives an empty bar.
		/// </summary>
		public void SetValue(float value) => Set(_maxValue != 0f ? value / _maxValue : 0f);

		/// <summary>
		/// Forcing a reset makes this value recolour the fill.
		/// </summary>
		public void Setup(float progress) => Set(progress, true);

		/// <summary> Fills the bar to the fraction numerator / denominator. </summary>
		/// <summary>
		/// Shows value on the range min..max.
		/// </summary>
		public void Set(float value, float max, float min) => Set(max != min ? (value - min) / (max - min) : 0f);

		/// <summary>
		/// For example, 3 and 4 give 0.75, and a zero denominator gives an empty bar.
		/// </summary>
		public void Set(int numerator, int denominator) => Set(denominator != 0 ? (float)numerator / denominator : 0f);

		bool _bDestroyed;

		/// <summary> Colours the fill from the gradient at the current value. </summary>
		private void ResetColour()
		{
			if(_imageFill != null && Gradient != null)
				_imageFill.color = Gradient.Evaluate(_value);
		}

		private void ResetProgressBar(float value)
		{
			// Value, CurrentValue and PreviousValue are all set to the same value and
			// PreviousValueAlpha to zero.
			_progressBarImage.Value = value;
			_progressBarImage.CurrentValue = value;
			_progressBarImage.PreviousValue = value;
			_progressBarImage.PreviousValueAlpha = 0f;
		}
	}
}
